/*
 * Treats a polygon as an ordered ring of at least three distinct integer vertices and computes its
 * shoelace area, perimeter, bounding box, ray-crossing containment, convex hull, edge offsets,
 * rectangle clipping, cuts by lines and overlap area. ToSections turns the vertex order into
 * closed edges, which perimeter, containment, offsetting and overlap walk. Methods ending in And
 * wrap a result in a new Points, which again removes duplicates and demands three points. The
 * static helpers build a temporary instance from a sequence in the same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardano.Collections.Specialized;
using Gardano.Core.Math;
using Gardano.Models;

namespace Gardano
{
    [Serializable]
    public class Points
    {
        /// <summary>
        /// Scales through Move; as with every And wrapper, the constructor throws ArgumentException
        /// if fewer than three distinct points remain, e.g. factors 0 and 0 collapse all vertices
        /// onto the origin.
        /// </summary>
        public Points MultiplicationAnd(decimal scaleX, decimal scaleY)
        {
            return new Points(Move(scaleX, scaleY));
        }

        public Points TransformAnd(Point transform)
        {
            return new Points(Add(transform));
        }

        public Points ScaleAnd(int distance, ScaleMode mode)
        {
            return new Points(Scale(distance, mode));
        }

        public Points ScaleAnd(int distance, ScaleMode mode, Func<Section, bool> select)
        {
            return new Points(Scale(distance, mode, select));
        }

        public Points ClippingAnd(long left, long right, long top, long bottom)
        {
            return new Points(Clipping(left, right, top, bottom));
        }

        public Points SheathAnd()
        {
            return new Points(Sheath());
        }

        public Points MultiRootOfAnd(Straight straight)
        {
            return new Points(MultiRootOf(straight));
        }


        [Serializable]
        public enum ScaleMode
        {
            Inside,
            Outside
        }

        /// <summary>
        /// Inclusive bounding-box test, not a polygon test: any point in the box spanned by the
        /// sequence's extremes counts, and an empty sequence makes Min throw
        /// InvalidOperationException.
        /// </summary>
        public static bool IsPointBettwen(IEnumerable<Point> points, Point point)
        {
            var minX = points.Min(action => action.X);
            var minY = points.Min(action => action.Y);
            var maxX = points.Max(action => action.X);
            var maxY = points.Max(action => action.Y);

            if (point.X >= minX && point.X <= maxX && point.Y >= minY && point.Y <= maxY)
            {
                return true;
            } else
            {
                return false;
            }
        }

        /// <summary>
        /// Each static helper wraps the sequence in a temporary Points, so it throws the
        /// constructor's exceptions on null input or on fewer than three distinct points.
        /// </summary>
        public static PointCollection Sheath(IEnumerable<Point> points)
        {
            var instance = new Points(points);
            return instance.Sheath();
        }

        public static Points SheathAnd(IEnumerable<Point> points)
        {
            var instance = new Points(points);
            return instance.SheathAnd();
        }

        public static decimal Surface(IEnumerable<Point> points)
        {
            var instance = new Points(points);
            return instance.Surface();
        }

        public static Size Size(IEnumerable<Point> points)
        {
            var @this = new Points(points);

            return @this.Size();
        }

        public static decimal Circuit(IEnumerable<Point> points)
        {
            var @this = new Points(points);

            return @this.Circuit();
        }

        public static PointCollection Clipping(IEnumerable<Point> points, long left, long right, long top, long bottom)
        {
            var instance = new Points(points);
            return instance.Clipping(left, right, top, bottom);
        }

        public static PointCollection[] Cutting(IEnumerable<Point> points, IEnumerable<Straight> straights)
        {
            var instance = new Points(points);
            return instance.Cutting(straights);
        }

        public static decimal Common(IEnumerable<Point> pointsA, IEnumerable<Point> pointsB)
        {
            var instance = new Points(pointsA);
            return instance.Common(pointsB);
        }

        /// <summary>
        /// Vertices in input order with duplicates removed; this order defines the edges built by
        /// ToSections.
        /// </summary>
        private readonly PointCollection _sources = new PointCollection();

        public Points(IEnumerable<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }

            // Linear search keeps the first occurrence of each point: (0, 0), (1, 0), (0, 0), (0,
            // 1) leaves three vertices.
            foreach (var point in points)
            {
                if (!_sources.Any(match => match.Equals(point)))
                {
                    _sources.Add(point);
                }
            }

            if (_sources.Count < 3)
            {
                throw new ArgumentException("Ilość punktów jest mniejsza od trzech", "points");
            }
        }

        public Point[] Sources
        {
            get { return _sources.ToArray(); }
        }

        /// <summary>
        /// Opposite bounding-box corners, the minimum X and Y together and the maximum X and Y
        /// together, which need not be vertices.
        /// </summary>
        public PointsMinAndMax MinAndMax()
        {
            var minX = _sources.Min(point => point.X);
            var maxX = _sources.Max(point => point.X);
            var minY = _sources.Min(point => point.Y);
            var maxY = _sources.Max(point => point.Y);

            var minAndMax = new PointsMinAndMax(new Point(minX, minY), new Point(maxX, maxY));

            return minAndMax;
        }

        /// <summary>
        /// Bounding-box extent: vertices (1, 2), (4, 2) and (1, 6) give width 3 and height 4.
        /// </summary>
        public Size Size()
        {
            var minX = _sources.Min(point => point.X);
            var maxX = _sources.Max(point => point.X);
            var minY = _sources.Min(point => point.Y);
            var maxY = _sources.Max(point => point.Y);

            return new Size(maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Shoelace area as a sum of signed trapezoids under each edge, the last edge closing back
        /// to the first vertex; Abs removes the sign set by winding direction. For (0, 0), (4, 0),
        /// (0, 3) the terms are 0, -6 and 0, so the area is 6.
        /// </summary>
        public decimal Surface()
        {
            decimal result = 0;

            for (int index = 0; index < _sources.Count; index++)
            {
                decimal xi = _sources[index].X, yi = _sources[index].Y;
                decimal xAtNext = _sources[0].X, yAtNext = _sources[0].Y;

                if (index + 1 != _sources.Count)
                {
                    xAtNext = _sources[index + 1].X;
                    yAtNext = _sources[index + 1].Y;
                }

                result += ((xAtNext - xi) * (yAtNext + yi)) / 2;
            }

            return System.Math.Abs(result);
        }

        /// <summary>
        /// Overlap area: collects each polygon's vertices lying in or on the other, plus edge
        /// crossings lying in both, and returns the area of their convex hull, which matches the
        /// overlap when that overlap is convex. Returns 0 when fewer than three distinct,
        /// non-collinear points remain.
        /// </summary>
        public decimal Common(IEnumerable<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }

            // Throws ArgumentException here when the argument has fewer than three distinct
            // points.
            var area = new Points(points);
            var pointsAreaA = new PointCollection();

            foreach (var source in _sources)
            {
                var any = points.Any(action => action.Equals(source));
                if (any || area.IsPointIn(source))
                {
                    pointsAreaA.Add(source);
                }
            }

            foreach (var point in points)
            {
                var any = _sources.Any(action => action.Equals(point));
                if (any || IsPointIn(point))
                {
                    pointsAreaA.Add(point);
                }
            }

            // Cross join of every edge here with every edge of the other polygon, so n and m edges
            // give n times m Root calls.
            var results = from s1 in ToSections()
                          from s2 in area.ToSections()
                          select new {SectionA = s1, SectionB = s2};

            foreach (var result in results)
            {
                var index = result.SectionA.Root(result.SectionB);
                if (index.HasValue && IsPointIn(index.Value) && area.IsPointIn(index.Value))
                {
                    pointsAreaA.Add(index.Value);
                }
            }

            // Shared vertices and crossings at vertices are added more than once by the steps
            // above.
            var pointsAreaB = pointsAreaA.Distinct();

            if (pointsAreaB.Count() >= 3)
            {
                var pointsAreaC = Sheath(pointsAreaB);

                // Sheath returns an empty collection when all points lie on one line, so a
                // collinear overlap gives 0.
                if (pointsAreaC.Count() < 3)
                {
                    return 0;
                }

                return Surface(pointsAreaC);

            }

            return 0;

        }

        /// <summary>
        /// Perimeter, including the closing edge from the last vertex to the first.
        /// </summary>
        public decimal Circuit()
        {
            return ToSections().Sum(action => action.Length());
        }

        /// <summary>
        /// Ray-crossing containment: a point on any edge counts as inside; otherwise it counts edge
        /// lines that meet the vertical line through the point below it, within the edge's range,
        /// and an odd count means inside. For a point strictly inside a triangle one crossing lies
        /// below it, giving an odd count.
        /// </summary>
        public bool IsPointIn(Point point)
        {
            var straightX = new Straight(1, 0, -point.X);
            var rootInYAxis = 0;

            foreach (var section in ToSections())
            {

                if (section.PointOn(point))
                {
                    return true;
                }

                var root = straightX.RootOfEquation(section.ToStraight());

                // Half-open: a crossing counts only left of the edge's right end, so a vertex on
                // the line is counted at exactly one of the two edges that share it.
                if (root.HasValue && (root.Value.X < section.PointA.X || root.Value.X < section.PointB.X))
                {
                    // Only crossings strictly below the point and within the edge's inclusive
                    // bounding box are counted.
                    if (root.Value.Y < point.Y && Comparable.Between(true, root.Value.X, section.PointA.X, section.PointB.X) && Comparable.Between(true, root.Value.Y, section.PointA.Y, section.PointB.Y))
                    {
                        rootInYAxis++;
                    }
                }
            }

            if (rootInYAxis == 0)
            {
                return false;
            }

            return rootInYAxis % 2 == 1;
        }

        /// <summary>
        /// Multiplies each coordinate by its own factor about the origin and converts it back with
        /// Math.ToInteger, keeping vertex order; (10, 4) with factors 0.5 and 2 becomes (5, 8).
        /// </summary>
        public PointCollection Move(decimal scaleX, decimal scaleY)
        {
            var result = new PointCollection();

            foreach (var point in _sources)
            {
                var x = point.X*scaleX;
                var y = point.Y*scaleY;

                var element = new Point(Math.ToInteger(x), Math.ToInteger(y));

                result.Add(element);
            }

            return result;
        }

        public Points MoveAnd(decimal scaleX, decimal scaleY)
        {
            return new Points(Move(scaleX, scaleY));
        }

        /// <summary>
        /// Translates each vertex by transform, keeping order and count: (1, 2) with (3, -1)
        /// becomes (4, 1).
        /// </summary>
        public PointCollection Add(Point transform)
        {
            var result = from point in _sources
                         select new Point(point.X + transform.X, point.Y + transform.Y);

            return new PointCollection(result.ToList());
        }

        public PointCollection Scale(int distance, ScaleMode mode)
        {
            return Scale(distance, mode, section => true);
        }

        /// <summary>
        /// Offsets selected edges in parallel by distance and rebuilds corners where consecutive
        /// lines meet; unselected edges keep their own line. Inside moves an edge toward the rest
        /// of the polygon, Outside away from it.
        /// </summary>
        public PointCollection Scale(decimal distance, ScaleMode mode, Func<Section, bool> select)
        {
            var straights = new StraightCollection();

            foreach (var section in ToSections())
            {
                var straight = section.ToStraight();

                if (!select(section))
                {
                    straights.Add(straight);
                    continue;
                }

                // A vertex off the edge marks the polygon's side; one exists because the
                // constructor demands three distinct vertices.
                var point = _sources.First(match => !match.Equals(section.PointA) && !match.Equals(section.PointB));

                // The cast truncates the distance, so 2.7 offsets by 2.
                var straightScale = straight.PassTheLength((long) distance);

                var length = straight.PointDistance(point);
                var lengthApplied = straightScale.PointDistance(point);
                // A positive result means the shifted line is farther from the reference vertex
                // than the edge itself; the opposite shift is taken when that contradicts the
                // mode.
                var result = System.Math.Abs(lengthApplied) - System.Math.Abs(length);

                if ((mode == ScaleMode.Inside && result > 0) ||
                    (mode == ScaleMode.Outside && result < 0))
                {
                    straightScale = straight.PassTheLength((long) -distance);
                }

                straights.Add(straightScale);
            }

            var corners = new PointCollection();

            // index advances inside the call, pairing each line with the next and the last with
            // the first: lines e0, e1, e2 give corners e0 with e1, e1 with e2, e2 with e0.
            // Parallel neighbours give no root, so the result can have fewer points than vertices.
            for (var index = 0; index < straights.Count; )
            {
                var current = straights[index];
                var root = current.RootOfEquation(straights.Count == ++index ? straights[0] : straights[index]);

                if (root.HasValue)
                {
                    corners.Add(root.Value);
                }
            }

            return corners;
        }

        /// <summary>
        /// Gathers the rectangle corners inside the polygon, the polygon vertices inside the
        /// rectangle, and the edge crossings with the rectangle bounds, then returns their hull;
        /// an empty collection where they are fewer than three (the two do not overlap).
        /// </summary>
        public PointCollection Clipping(long verticalA, long verticalB, long horizontalA, long horizontalB)
        {
            var result = new PointCollection();

            // Through the static Clipping these are left, right, top and bottom; the array
            // alternates vertical and horizontal bound lines.
            var straights = new[]
            {
                new Straight(1, 0, -verticalA),
                new Straight(0, 1, -horizontalA),
                new Straight(1, 0, -verticalB),
                new Straight(0, 1, -horizontalB)
            };

            var bounds = new PointCollection();

            var intersecA = straights[0].RootOfEquation(straights[1]);
            bounds.Add(intersecA.Value);

            var intersecB = straights[0].RootOfEquation(straights[3]);
            bounds.Add(intersecB.Value);

            var intersecC = straights[2].RootOfEquation(straights[3]);
            bounds.Add(intersecC.Value);

            var intersecD = straights[2].RootOfEquation(straights[1]);
            bounds.Add(intersecD.Value);

            foreach (var pointItem in bounds)
            {
                var pointIn = IsPointIn(pointItem);

                if (pointIn)
                {
                    result.Add(pointItem);
                }
            }

            // Extremes come from the corners, so bounds may be passed in either order, e.g. left
            // 10 and right 0.
            var minX = bounds.Min(action => action.X);
            var minY = bounds.Min(action => action.Y);
            var maxX = bounds.Max(action => action.X);
            var maxY = bounds.Max(action => action.Y);

            foreach (var pointItem in _sources)
            {
                var inside = Comparable.Between(true, pointItem.X, minX, maxX) && Comparable.Between(true, pointItem.Y, minY, maxY);
                if (inside)
                {
                    result.Add(pointItem);
                }
            }

            foreach (var sectionItem in ToSections())
            {
                var line = sectionItem.ToStraight();
                // Crossing points from RootPerAxis count only within the edge's inclusive bounding
                // box.
                foreach (var point in line.RootPerAxis(bounds))
                {
                    var onSection = Comparable.Between(true, point.X, sectionItem.PointA.X, sectionItem.PointB.X) && Comparable.Between(true, point.Y, sectionItem.PointA.Y, sectionItem.PointB.Y);
                    if (onSection)
                    {
                        result.Add(point);
                    }
                }
            }

            if (result.Distinct().Count() < 3)
                return new PointCollection();

            return Sheath(result);
        }

        /// <summary>
        /// Splits vertex sets by each line in turn, by the sign of PointDistance: non-positive goes
        /// to the first piece and non-negative to the second, so points on a line land in both.
        /// Every line doubles the pieces, so two lines give four collections, some possibly empty;
        /// no crossing points are added.
        /// </summary>
        public PointCollection[] Cutting(IEnumerable<Straight> straights)
        {
            if (straights == null)
            {
                throw new ArgumentNullException("straights");
            }

            var pieces = new Collection<PointCollection> {_sources};

            foreach (var straight in straights)
            {
                var result = new Collection<PointCollection>();

                foreach (var pointCollection in pieces)
                {
                    var upper = new PointCollection();
                    var under = new PointCollection();

                    foreach (var point in pointCollection)
                    {
                        var beingAt = straight.PointDistance(point);
                        
                        if (beingAt <= 0)
                        {
                            upper.Add(point);
                        }

                        if (beingAt >= 0)
                        {
                            under.Add(point);
                        }
                    }

                    result.Add(upper);
                    result.Add(under);
                }

                pieces = result;
            }

            return pieces.ToArray();
        }

        /// <summary>
        /// Splits the bounding box along its diagonals into four triangles meeting at the centre
        /// and reports which holds the point, testing Top (minimum Y edge), Bottom, Left, then
        /// Right; the first match wins, so a point on a shared diagonal takes the earlier side.
        /// Returns null when the diagonals give no crossing or no triangle holds the point.
        /// </summary>
        public Dock? PointDock(Point point)
        {
            var minX = _sources.Min(action => action.X);
            var minY = _sources.Min(action => action.Y);
            var maxX = _sources.Max(action => action.X);
            var maxY = _sources.Max(action => action.Y);

            var straightA = Straight.Activator(new Point(minX, minY), new Point(maxX, maxY));
            var straightB = Straight.Activator(new Point(maxX, minY), new Point(minX, maxY));
            var atZero = straightA.RootOfEquation(straightB);

            if (!atZero.HasValue)
            {
                return null;
            }

            var points1 = new Points(new[] { new Point(minX, minY), new Point(maxX, minY), atZero.Value });
            var points2 = new Points(new[] { new Point(minX, maxY), new Point(maxX, maxY), atZero.Value });
            var points3 = new Points(new[] { new Point(minX, minY), new Point(minX, maxY), atZero.Value });
            var points4 = new Points(new[] { new Point(maxX, minY), new Point(maxX, maxY), atZero.Value });

            if (points1.IsPointIn(point))
            {
                return Dock.Top;
            }
            if (points2.IsPointIn(point))
            {
                return Dock.Bottom;
            }
            if (points3.IsPointIn(point))
            {
                return Dock.Left;
            }
            if (points4.IsPointIn(point))
            {
                return Dock.Right;
            }

            return null;
        }

        /// <summary>
        /// Convex hull by a Graham-style scan: translate so the lowest, then leftmost, vertex is
        /// the origin, sort the rest with PointCollection.Comparer, and walk them keeping only
        /// turns with a positive cross product. The pivot is placed at both ends of the sorted list
        /// to close the ring.
        /// </summary>
        public PointCollection Sheath()
        {
            // Starts at the largest coordinates so the first vertex replaces it; ends holding the
            // lowest-Y vertex, ties broken by lower X.
            var max = new Point(long.MaxValue, long.MaxValue);

            foreach (var item in _sources)
            {
                if (item.Y < max.Y)
                {
                    max = item;
                }

                if (item.Y == max.Y && item.X < max.X)
                {
                    max = item;
                }
            }

            var sorted = Add(new Point(-max.X, -max.Y)).ToList();

            sorted.Remove(new Point());
            sorted.Sort(new PointCollection.Comparer());
            sorted.Insert(0, new Point());
            sorted.Insert(sorted.Count, new Point());

            // The first loop slides the second hull point along vertices collinear with the pivot;
            // if it reaches the end, every point is on one line and an empty collection is
            // returned, e.g. for (0, 0), (1, 1), (2, 2).
            var count = 0;
            var result = new PointCollection { sorted[count++], sorted[count++] };

            for (; count < sorted.Count; count++)
            {
                var straight = Straight.Activator(result[0], result[1]);
                if (!straight.PointOn(sorted[count]))
                {
                    break;
                }
                result[1] = sorted[count];
            }

            if (count == sorted.Count)
            {
                return new PointCollection();
            }

            var test = sorted[count];

            // A positive cross product of (test - p1) and (p2 - p1) keeps p1; zero or negative
            // pops it, so collinear middle points are dropped as well.
            Func<bool> @break = () =>
            {
                var p1 = result[result.Count - 0x01];
                var p2 = result[result.Count - 0x02];
                var cross = (test.X - p1.X) * (p2.Y - p1.Y) - (p2.X - p1.X) * (test.Y - p1.Y);
                return cross > 0;
            };

            for (var i = count; i < sorted.Count; i++)
            {
                test = sorted[i];

                while (!@break())
                {
                    result.RemoveAt(result.Count - 0x01);
                }

                // After the while loop @break is true, so the trailing pivot is never appended; it
                // only pops points that would make a concave turn back to the start.
                if (!(i >= sorted.Count - 0x01 && @break()))
                {
                    result.Add(sorted[i]);
                }
            }

            var resulted = result.Select(action => new Point(action.X + max.X, action.Y + max.Y)).ToList();
            return new PointCollection(resulted);
        }

        /// <summary>
        /// Crossings of the given line with the lines of all edges, kept only where IsPointIn
        /// holds, boundary included.
        /// </summary>
        public PointCollection MultiRootOf(Straight straight)
        {
            var straights = new Straights(ToStraights());
            var result = straights.MultiRootOfEquation(straight).Where(match => IsPointIn(match));
            return new PointCollection(result.ToList());
        }

        /// <summary>
        /// Closed ring of edges: n vertices give n sections, the last running from the final vertex
        /// back to the first.
        /// </summary>
        public SectionCollection ToSections()
        {
            var result = new SectionCollection();
            var a = _sources.First();

            for (var i = 1; i < _sources.Count(); i++)
            {
                result.Add(new Section(a, _sources.ElementAt(i)));
                a = _sources.ElementAt(i);
            }

            result.Add(new Section(a, _sources.First()));

            return result;
        }

        public StraightCollection ToStraights()
        {
            var straights = new StraightCollection();

            foreach (var section in ToSections())
            {
                straights.Add(section.ToStraight());
            }

            return straights;
        }
    }
}
