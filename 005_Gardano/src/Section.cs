using System;
using System.Collections.Generic;
using Gardano;
using Gardano.Core;
using Gardano.Core.Math;

namespace Gardano
{
    /// <summary>
    /// Отрезок.
    /// </summary>
    [Serializable]
    public struct Section
    {
        /// <summary>
        /// Empty is a fixed segment from (1,1) to (-1,-1). By Equals, it also matches the reversed
        /// pair.
        /// </summary>
        public static Section Empty { get { return new Section(new Point(1, 1), new Point(-1, -1)); } }

        /// <summary>
        /// Both operators use Equals(Section), so they also ignore endpoint order.
        /// </summary>
        public static bool operator ==(Section a, Section b) { return a.Equals(b); }
        public static bool operator !=(Section a, Section b) { return !a.Equals(b); }

        private Point _pointA;       // Первая точка отрезка.
        private Point _pointB;       // Вторая точка отрезка.
        
        public Section(Point pointA, Point pointB)
        {
            _pointA = pointA;
            _pointB = pointB;
        }

        public Point PointA { get { return _pointA; } set { _pointA = value; } }
        public Point PointB { get { return _pointB; } set { _pointB = value; } }

        /// <summary>
        /// Метод проверяет пренадлежит ли указанная точка данному отрезку.
        /// </summary>
        /// <param name="point">Точка пренадлежність которой проверяется.</param>
        /// <returns>True - точка входит в отрезок; false - не входит.</returns>
        public bool PointOn(Point point)
        {
            // The box test comes first because the cross product alone would accept points on the
            // line beyond either endpoint.
            bool onX = Comparable.Between(true, point.X, new IComparable[] { PointA.X, PointB.X });
            bool onY = Comparable.Between(true, point.Y, new IComparable[] { PointA.Y, PointB.Y });

            if (onX && onY)
            {
                // Zero cross product means the point is collinear with A and B. For example, with
                // A(0,0), B(4,2) and point (2,1): 2*2 - 4*1 = 0, so the point is on the segment.
                long result = ((point.X - PointA.X) * (PointB.Y - PointA.Y) - (PointB.X - PointA.X) * (point.Y - PointA.Y));

                if (result == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Метод возвращает корень прямой заданой на отрезке.
        /// </summary>
        /// <param name="test">Секущий отрезок.</param>
        /// <returns>Точка пересечения | Null.</returns>
        public Point? Root(Section test)
        {
            var sectionOne = ToStraight();
            var sectionTwo = test.ToStraight();

            var intersection = sectionOne.RootOfEquation(sectionTwo);

            if (!intersection.HasValue)
                return null;

            // The crossing of the two lines must fall inside the bounding box of both segments.
            // Otherwise it lies on an extension of one of them.
            foreach (var side in new Section[] { this, test })
                if (!Comparable.Between(true, intersection.Value.X, new IComparable[] { side.PointA.X, side.PointB.X }) ||
                    !Comparable.Between(true, intersection.Value.Y, new IComparable[] { side.PointA.Y, side.PointB.Y }))
                    return null;

            return intersection;
        }

        /// <summary>
        /// Метод возращает длину отрезка.
        /// </summary>
        /// <returns>Длина отрезка.</returns>
        public decimal Length()
        {
            double pointAX = System.Convert.ToDouble(PointA.X);
            double pointBX = System.Convert.ToDouble(PointB.X);

            double pointAY = System.Convert.ToDouble(PointA.Y);
            double pointBY = System.Convert.ToDouble(PointB.Y);

            // The square root of the summed squared differences gives the length. For example,
            // (0,0)-(3,4) gives sqrt(9+16) = 5.
            double result = System.Math.Pow(System.Math.Pow(pointBX - pointAX, 2) + System.Math.Pow(pointBY - pointAY, 2), 0.5);

            return System.Convert.ToDecimal(result < 0 ? -result : result);
        }

        /// <summary>
        /// Метод масштабирует отрезок по указанным коэффициентам.
        /// </summary>
        /// <param name="transform">Коэффициенты масштабирования по осям.</param>
        /// <returns>Отрезок.</returns>
        public Section Scale(Point transform)
        {
            // Scaling is per axis about the origin, not about the segment. For example, (1,2)
            // scaled by (3,0) gives (3,0).
            Point pointA = new Point(_pointA.X * transform.X, _pointA.Y * transform.Y);
            Point pointB = new Point(_pointB.X * transform.X, _pointB.Y * transform.Y);

            return new Section(pointA, pointB);
        }

        /// <summary>
        /// Метод перемещает отрезок на указанное расстояние.
        /// </summary>
        /// <param name="point">Расстояние на которое перемещается отрезок.</param>
        /// <returns>Отрезок.</returns>
        public Section Transform(Point point)
        {
            // Both endpoints move by the same offset, so the length is unchanged.
            return new Section(PointA + point, PointB + point);
        }

        /// <summary>
        /// Метод возвращает ориентацию отрезка.
        /// </summary>
        /// <param name="points">Точки относительно которых определяется ориентация отрезка.</param>
        /// <returns>Ориентация отрезка.</returns>
        public Models.Orientation Orientation(IEnumerable<Point> points)
        {
            Points points_ = new Points(points);
            Models.Dock? dockA = points_.PointDock(_pointA);
            Models.Dock? dockB = points_.PointDock(_pointB);

            // Each endpoint must get a dock, because Value throws when PointDock returns null.
            // Touching the top or bottom on either end makes the segment vertical.
            if (dockA.Value == Models.Dock.Bottom || dockB.Value == Models.Dock.Bottom ||
                dockA.Value == Models.Dock.Top || dockB.Value == Models.Dock.Top)
                return Models.Orientation.Vertical;

            return Models.Orientation.Horizontal;
        }

        /// <summary>
        /// Преобразование отрезка в линию.
        /// </summary>
        /// <returns>Линия.</returns>
        public Straight ToStraight() { return Straight.Activator(PointA, PointB); }

        /// <summary>
        /// Метод проверяет равны ли отрезки.
        /// </summary>
        /// <param name="test">Отрезок с которым происходит сверка.</param>
        /// <returns>True - отрезки равны; false - отрезки не равны.</returns>
        public bool Equals(Section test)
        {
            // Endpoint order is ignored, so (1,1)-(2,2) equals (2,2)-(1,1).
            bool sameOrder = PointA.Equals(test.PointA) && PointB.Equals(test.PointB);
            bool reversed = PointA.Equals(test.PointB) && PointB.Equals(test.PointA);

            return sameOrder || reversed;
        }

        public override string ToString()
        {
            return String.Format("{0}; {1}", PointA, PointB);
        }
    }
}
