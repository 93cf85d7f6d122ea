/*
 * Models a straight line as A·x + B·y + C = 0 with long coefficients. It builds lines through two
 * points or border crossings, measures signed point distance, offsets, scales and moves lines, and
 * finds where a line meets another line or a box's edges. Clear passes the two points it finds
 * back through Activator. Integer division and casts to long truncate, so results are exact only
 * where the values divide evenly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardano.Collections.Specialized;

namespace Gardano
{
    [Serializable]
    public struct Straight
    {
        /// <summary>
        /// Scale used by PassTheLength's general case, so fractional coefficients keep three
        /// decimal digits after rounding to long.
        /// </summary>
        private const int PRECISION = 1000;

        public static Straight Activator(Point pointA, Point pointB)
        {
            long a = 1;
            long b = 0;
            long c = 0;

            // Equal X values give the vertical line x - X = 0 (A = 1, B = 0, C = -X). This also
            // covers two identical points.
            if (pointA.X == pointB.X)
            {
                c = -pointA.X;
            }
            else
            {
                // Otherwise A = dy and B = -dx, and C puts pointA on the line. For example, (0, 0)
                // and (2, 4) give 4x - 2y + 0 = 0, and (2, 4) checks as 8 - 8 = 0.
                a = pointB.Y - pointA.Y;
                b = -(pointB.X - pointA.X);
                c = -(pointA.X * a) - pointA.Y * b;
            }

            return new Straight(a, b, c);
        }

        /// <summary>
        /// When MultiRootOf finds exactly two points between the line and the border, the line is
        /// rebuilt through them. Any other count returns the line unchanged.
        /// </summary>
        public static Straight Clear(Straight straight, IEnumerable<Point> border)
        {
            if (border == null)
            {
                throw new ArgumentNullException("border");
            }

            var roots = new Points(border).MultiRootOf(straight);

            if (roots.Count == 2)
            {
                var pointA = roots[0];
                var pointB = roots[1];

                return Straight.Activator(pointA, pointB);
            }

            return straight;
        }

        /// <summary>
        /// The defaults give 1x + 0y + 0 = 0, which is the line x = 0.
        /// </summary>
        public Straight(long a = 1L, long b = 0L, long c = 0L)
        {
            _a = a;
            _b = b;
            _c = c;

            if (_b == 0L && float.IsNegativeInfinity(_a))
            {
                _a = -_a;
                _c = -_c;
            }

            if (float.IsNegativeInfinity(_b))
            {
                _a = -_a;
                _b = -_b;
                _c = -_c;
            }
        }

        private long _a;
        private long _b;
        private long _c;

        public long A
        {
            get { return _a; }
            set { _a = value; }
        }

        public long B
        {
            get { return _b; }
            set { _b = value; }
        }

        public long C
        {
            get { return _c; }
            set { _c = value; }
        }

        /// <summary>
        /// Returns the signed distance (A·x + B·y + C) / sqrt(A² + B²), whose sign shows which side
        /// the point is on. When A = B = 0 the result is 0. Example: 3x + 4y - 5 = 0 with (3, 4)
        /// gives 20 / 5 = 4.
        /// </summary>
        public decimal PointDistance(Point point)
        {
            double a = A;
            double b = B;
            decimal q = (decimal)System.Math.Pow(a * a + b * b, 0.5);
            long c = C + (A * point.X + B * point.Y);

            return q != 0 ? (decimal)c / q : 0;
        }

        /// <summary>
        /// Returns a parallel line offset by length. An axis-parallel line only shifts C by length
        /// times its nonzero coefficient. Otherwise the equation is divided by B, C grows by
        /// length·sqrt(1 + (A/B)²), and all three terms are scaled by PRECISION and rounded.
        /// Example: x + y = 0 with length 2 gives 1000x + 1000y + 2828 = 0, about 2 away.
        /// </summary>
        public Straight PassTheLength(long length)
        {
            double a = A;
            double b = B;
            double c = C;

            if (0 == A)
            {
                c = C + length * B;
            }
            else if (0 == B)
            {
                c = C + length * A;
            }
            else
            {
                a = a / b;
                c = c / b + length * System.Math.Pow(1 + a * a, 0.5);
                b = 1;

                a = a * PRECISION;
                b = b * PRECISION;
                c = c * PRECISION;
            }

            return new Straight(Convert.ToInt64(a), Convert.ToInt64(b), Convert.ToInt64(c));
        }

        /// <summary>
        /// Solves both equations with Math.Degree, arranged as in Cramer's rule. A zero Degree for
        /// the (A, B) pairs returns null, and the cast to long truncates the coordinates toward
        /// zero.
        /// </summary>
        public Point? RootOfEquation(Straight line)
        {
            decimal r = Math.Degree(new Point(this.A, this.B), new Point(line.A, line.B));
            if (r == 0)
            {
                return null;
            }

            decimal x = Math.Degree(new Point(-this.C, this.B), new Point(-line.C, line.B));
            decimal y = Math.Degree(new Point(this.A, -this.C), new Point(line.A, -line.C));

            return new Point((long)(x / r), (long)(y / r));
        }

        /// <summary>
        /// Intersects the line with the edges of the points' bounding box, checking the min-Y,
        /// min-X, max-Y and max-X edges in that order. A crossing is kept when Between.CompareTo
        /// returns 0 for it. An empty sequence throws from Min.
        /// </summary>
        public PointCollection RootPerAxis(IEnumerable<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }

            var minX = points.Min(action => action.X);
            var minY = points.Min(action => action.Y);
            var maxX = points.Max(action => action.X);
            var maxY = points.Max(action => action.Y);

            var betweenX = new Between(minX, maxX);
            var betweenY = new Between(minY, maxY);

            var result = new PointCollection();

            var yAxMin = OnX(minY);
            if (yAxMin.HasValue && betweenX.CompareTo(yAxMin.Value) == 0)
            {
                var point = new Point(yAxMin.Value, minY);
                result.Add(point);
            }

            var xAyMin = OnY(minX);
            if (xAyMin.HasValue && betweenY.CompareTo(xAyMin.Value) == 0)
            {
                var point = new Point(minX, xAyMin.Value);
                result.Add(point);
            }

            var yAxMax = OnX(maxY);
            if (yAxMax.HasValue && betweenX.CompareTo(yAxMax.Value) == 0)
            {
                var point = new Point(yAxMax.Value, maxY);
                result.Add(point);
            }

            var xAyMax = OnY(maxX);
            if (xAyMax.HasValue && betweenY.CompareTo(xAyMax.Value) == 0)
            {
                var point = new Point(maxX, xAyMax.Value);
                result.Add(point);
            }

            return result;
        }

        /// <summary>
        /// Gives y for a given x as -(A·x + C) / B, truncated by integer division, or null when B =
        /// 0. Example: 4x - 2y = 0 at x = 3 gives 6.
        /// </summary>
        public long? OnY(long x = 0)
        {
            return B != 0 ? (A * x + C) * -1 / B : (long?)null;
        }

        /// <summary>
        /// Gives x for a given y as -(B·y + C) / A, truncated the same way, or null when A = 0.
        /// </summary>
        public long? OnX(long y = 0)
        {
            return A != 0 ? (B * y + C) * -1 / A : (long?)null;
        }

        public bool PointOn(Point point)
        {
            long t = A * point.X + B * point.Y + C;

            return t == 0L;
        }

        /// <summary>
        /// Maps the line under scaling x by scaleX and y by scaleY. Multiplying A·(x/sx) + B·(y/sy)
        /// + C = 0 by sx·sy gives these coefficients, truncated to long. Lines with A or B equal to
        /// zero are returned unchanged.
        /// </summary>
        public Straight Move(decimal scaleX, decimal scaleY)
        {
            decimal a = A;
            decimal b = B;
            decimal c = C;


            if (A == 0 || B == 0)
            {
                return this;
            }
            else
            {
                return new Straight(
                    (long)(a * scaleY),
                    (long)(b * scaleX),
                    (long)(c * scaleX * scaleY));
            }
        }

        /// <summary>
        /// Moves the line by point: (x, y) lies on the result exactly when (x - X, y - Y) lies on
        /// this line. So x = 0 moved by (3, 0) becomes x - 3 = 0.
        /// </summary>
        public Straight Transform(Point point)
        {
            return new Straight(this.A, this.B, -A * point.X + -B * point.Y + this.C);
        }

        /// <summary>
        /// Counts two lines as equal when Math.Degree is zero for each of the (A, B), (C, B) and
        /// (A, C) pairings.
        /// </summary>
        public bool Equals(Straight line)
        {
            var a = Math.Degree(
                 new Point(this.A, this.B),
                 new Point(line.A, line.B));

            var b = Math.Degree(
                 new Point(this.C, this.B),
                 new Point(line.C, line.B));

            var c = Math.Degree(
                new Point(this.A, this.C),
                new Point(line.A, line.C));

            return a == 0 && b == 0 && c == 0;
        }

        public override string ToString()
        {
            return string.Format("{0}x + {1}y + {2} = 0", _a, _b, _c);
        }
    }
}
