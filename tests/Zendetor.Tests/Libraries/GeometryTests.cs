/*
 * Tests the Gardano geometry helpers on a panel 1000 wide and 2000 high. They cover cutting an
 * outline along a line, clipping to bounds, point-in-polygon checks, line equality and section
 * length. Each test builds its shapes from fixed coordinates and asserts exact results, so the
 * only shared state is the panel array.
 */
using System.Linq;
using Gardano;
using Xunit;

namespace Zendetor.Tests.Libraries
{
    public class GeometryTests
    {
        /// <summary>
        /// Corners listed in order around the rectangle from the origin; several tests read this
        /// array, so none may change it.
        /// </summary>
        private static readonly Point[] Panel = { new Point(0, 0), new Point(1000, 0), new Point(1000, 2000), new Point(0, 2000) };

        [Fact]
        public void CuttingAlongAJoinLineSplitsThePanelInTwo()
        {
            var join = Straight.Activator(new Point(0, 800), new Point(1000, 800));

            var outline = Points.Sheath(Panel);
            // The crossings of the join with the panel's edges, here at x 0 and x 1000 on y 800,
            // are added to the outline so the cut has vertices to split at.
            foreach (var root in join.RootPerAxis(Panel).ToArray())
            {
                outline.Add(root);
            }

            var parts = Points.Cutting(outline, new[] { join });

            Assert.Equal(2, parts.Length);
            // A cut at y 800 leaves heights 800 and 2000 - 800 = 1200, sorted so the order of the
            // parts does not matter.
            Assert.Equal(new[] { 800L, 1200L }, parts.Select(p => Points.Size(p).Height).OrderBy(h => h));
            // The parts' areas must add back to the whole panel, 1000 × 2000 = 2,000,000.
            Assert.Equal(1000m * 2000m, parts.Sum(p => Points.Surface(Points.Sheath(p))));
        }

        [Fact]
        public void ClippingKeepsThePartInsideTheBounds()
        {
            var clipped = Points.Clipping(Panel, 100, 600, 500, 2500);

            // Read as x 100 to 600 and y 500 to 2500, the clip keeps width 500 and height 2000 -
            // 500 = 1500.
            Assert.Equal(new Size(500, 1500), Points.Size(clipped));
            // Bounds lying wholly outside the panel give an empty result.
            Assert.Empty(Points.Clipping(Panel, 2000, 3000, 3000, 4000));
        }

        [Fact]
        public void AVertexOnTheTestLineIsCountedOnce()
        {
            var triangle = new Points(new[] { new Point(0, 0), new Point(1000, 0), new Point(500, 1000) });
            // (500, 1500) is on the same vertical as the apex (500, 1000), so a test line through
            // it meets that vertex.
            Assert.False(triangle.IsPointIn(new Point(500, 1500)));
            Assert.True(triangle.IsPointIn(new Point(500, 500)));
            Assert.Equal(Gardano.Models.Dock.Bottom, new Points(Panel).PointDock(new Point(500, 1990)));

            // A cut outline: a vertex in the middle of the bottom edge.
            var cut = new Points(new[] { new Point(0, 0), new Point(500, 0), new Point(1000, 0), new Point(1000, 2000), new Point(0, 2000) });
            // The extra vertex (500, 0) is on the same vertical as (500, 1000), so counting it
            // once keeps the point inside.
            Assert.True(cut.IsPointIn(new Point(500, 1000)));
            Assert.False(cut.IsPointIn(new Point(500, 2500)));
        }

        [Fact]
        public void LinesThroughTheOriginAreEqualOnlyWhenTheyAreOne()
        {
            var axisX = Straight.Activator(new Point(0, 0), new Point(1000, 0));

            Assert.False(axisX.Equals(Straight.Activator(new Point(0, 0), new Point(0, 1000))));
            // Two points on the x axis, given in the other direction, still make the same line.
            Assert.True(axisX.Equals(Straight.Activator(new Point(2000, 0), new Point(500, 0))));
        }

        [Fact]
        public void SectionLengthIsTheDistanceOfItsEnds()
        {
            // A 3-4-5 triangle: √(3² + 4²) = 5.
            Assert.Equal(5m, new Section(new Point(0, 0), new Point(3, 4)).Length());
        }
    }
}
