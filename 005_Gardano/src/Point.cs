/*
 * A mutable, serializable pair of long coordinates with per-coordinate arithmetic operators, value
 * equality and a trig-free direction measure. The operators build new points, and equality and
 * hashing agree on both coordinates. Alfa maps a direction to a number that grows counterclockwise
 * around the origin.
 */
using System;

namespace Gardano
{
    [Serializable]
    public struct Point
    {
        public static readonly Point Empty;

        private long _x;
        private long _y;

        static Point()
        {
            Empty = new Point(0, 0);
        }

        /// <summary>
        /// Integer division per coordinate, truncating toward zero; a zero X or Y in b throws
        /// DivideByZeroException.
        /// </summary>
        public static Point operator /(Point a, Point b)
        {
            return new Point(a.X/b.X, a.Y/b.Y);
        }

        public static Point operator *(Point a, Point b)
        {
            return new Point(a.X*b.X, a.Y*b.Y);
        }

        public static Point operator +(Point a, Point b)
        {
            return new Point(a.X + b.X, a.Y + b.Y);
        }

        public static Point operator -(Point a, Point b)
        {
            return new Point(a.X - b.X, a.Y - b.Y);
        }

        public static bool operator ==(Point a, Point b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Point a, Point b)
        {
            return !a.Equals(b);
        }

        public Point(long x, long y)
        {
            _x = x;
            _y = y;
        }

        public long X
        {
            get { return _x; }
            set { _x = value; }
        }

        public long Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// Diamond-style angle in [0, 4) from the positive X axis, using y/(|x|+|y|) per quadrant
        /// instead of trigonometry: (1, 1) gives 0.5, (-1, 0) gives 2, (0, -1) gives 3, and the
        /// origin gives 0.
        /// </summary>
        public decimal Alfa()
        {
            decimal x = X, y = Y;

            if (X == 0 && Y == 0)
            {
                return 0;
            }

            var z = System.Math.Abs(x) + System.Math.Abs(y);

            if (x >= 0 && y >= 0)
            {
                return y/z;
            }

            if (x < 0 && y >= 0)
            {
                return 2 - y/z;
            }

            if (x < 0 && y < 0)
            {
                return 2 + System.Math.Abs(y)/z;
            }

            if (x >= 0 && y < 0)
            {
                return 4 - System.Math.Abs(y)/z;
            }

            return 0;

        }

        /// <summary>
        /// Only the low 32 bits of each coordinate are used, so equal points hash equally but (1,
        /// 2) and (2, 1) both give 3.
        /// </summary>
        public override int GetHashCode()
        {
            var x = (int) X;
            var y = (int) Y;
            return x ^ y;
        }

        public override bool Equals(object instance)
        {
            if (!(instance is Point))
            {
                return base.Equals(instance);
            }

            var point = (Point) instance;
            return X == point.X && Y == point.Y;
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}", _x, _y);
        }
    }
}
