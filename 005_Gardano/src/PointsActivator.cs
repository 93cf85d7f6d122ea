/*
 * Turns two opposite corner points into the four corners of their axis-aligned rectangle. The
 * corners come in the order min-min, max-min, max-max, min-max.
 */
using System;
using System.Linq;
using Gardano.Collections.Specialized;

namespace Gardano
{
    public static class PointsActivator
    {
        public static PointCollection Activator(Point a, Point b)
        {
            Point[] points = new []{ a, b };
            var minX = points.Min(action => action.X);
            var minY = points.Min(action => action.Y);
            var maxX = points.Max(action => action.X);
            var maxY = points.Max(action => action.Y);

            var result = new PointCollection();

            // Example: a = (5, 1) and b = (2, 4) give (2, 1), (5, 1), (5, 4), (2, 4). Two equal
            // inputs give four copies of one point.
            foreach (var point in new[] { new Point(minX, minY), new Point(maxX, minY), new Point(maxX, maxY), new Point(minX, maxY) })
            {
                result.Add(point);
            }

            return result;
        }
    }
}
