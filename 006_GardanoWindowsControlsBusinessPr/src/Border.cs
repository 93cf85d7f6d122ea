/*
 * Draws a border along an arbitrary outline instead of a rectangle. OnRender truncates the Path
 * points to whole numbers and skips outlines with no width or height. It then scales and shifts
 * the outline returned by Points.SheathAnd so that it fills the render size, inset by half of each
 * border thickness. Each section is drawn with a pen chosen by which side it lies on, so vertical
 * and horizontal sections take the left, right, top or bottom thickness.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Gardano.Windows.Controls.Business.Primitives
{
    public class Border 
        : System.Windows.Controls.Border
    {
        /// <summary>
        /// Path
        /// </summary>
        public static readonly DependencyProperty PathProperty;

        /// <summary>
        /// 静的なコンストラクター
        /// </summary>
        static Border()
        {
            // A new Path asks for a new render.
            PathProperty = DependencyProperty.Register("Path", typeof(PointCollection), typeof(Border),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public Border()
        {
        }

        /// <summary>
        /// Path
        /// </summary>
        public PointCollection Path
        {
            // Null until set, and OnRender treats null like an empty collection.
            get { return (PointCollection)GetValue(PathProperty); }
            set { SetValue(PathProperty, value); }
        }

        /// <summary>
        /// レンダリング処理を行います。
        /// </summary>
        /// <param name="context">描画に使用する物</param>
        protected override void OnRender(DrawingContext context)
        {
            if (Path == null || Path.Count == 0)
            {
                return;
            }

            // Casting to long truncates toward zero, so (2.7, -2.7) becomes (2, -2); the extent
            // check below runs on these whole-number points.
            var points = new Gardano.Collections.Specialized.PointCollection();
            foreach (var item in Path)
            {
                var point = new Point((long)item.X, (long)item.Y);
                points.Add(point);
            }

            // An outline with no extent on an axis (all its points on one line across it, or a
            // single point) encloses nothing and draws nothing.
            if (points.Select(point => point.X).Distinct().Count() < 2 || points.Select(point => point.Y).Distinct().Count() < 2)
            {
                return;
            }

            var pen = default(Pen);
            var sheath = Points.SheathAnd(points);
            // This is the inset drawing area. A 100 by 50 render size with thickness 2 on every
            // side gives a width of 98 and a height of 48, because a pen strokes on the centre of
            // the line and half of its thickness falls outside.
            var width = RenderSize.Width - BorderThickness.Left / 2d - BorderThickness.Right / 2d;
            var height = RenderSize.Height - BorderThickness.Top / 2d - BorderThickness.Bottom / 2d;
            var size = sheath.Size();
            // Each axis is scaled on its own so the size reported by sheath.Size() stretches to
            // the inset area; an outline of size 10 by 4 in a 98 by 48 area gives factors of 9.8
            // and 12.
            var scaleX = width / size.Width;
            var scaleY = height / size.Height;
            sheath = sheath.MoveAnd((decimal)scaleX, (decimal)scaleY);
            var minAndMax = sheath.MinAndMax();
            // After scaling, the outline is shifted so its minimum corner lands at half the left
            // and top thickness, truncated to whole units: a thickness of 3 gives an offset of 1.
            var left = (long)(BorderThickness.Left / 2d);
            var top = (long)(BorderThickness.Top / 2d);
            sheath = sheath.TransformAnd(new Point(left - minAndMax.Min.X, top - minAndMax.Min.Y));
            var leftPen = new Pen(BorderBrush, BorderThickness.Left);
            var topPen = new Pen(BorderBrush, BorderThickness.Top);
            var rightPen = new Pen(BorderBrush, BorderThickness.Right);
            var bottomPen = new Pen(BorderBrush, BorderThickness.Bottom);
            foreach (var line in sheath.ToSections())
            {
                // Sections that are neither vertical nor horizontal keep the left pen. A vertical
                // section left of the middle of the inset width takes the left pen, otherwise the
                // right. A horizontal one above the middle height takes the top pen, otherwise the
                // bottom. A zero-length section passes both tests and ends with the top or bottom
                // pen.
                pen = leftPen;
                if (line.PointA.X == line.PointB.X || line.PointA.Y == line.PointB.Y)
                {
                    if (line.PointA.X == line.PointB.X)
                    {
                        if (line.PointA.X < width / 2d)
                        {
                            pen = leftPen;
                        }
                        else
                        {
                            pen = rightPen;
                        }
                    }
                    if (line.PointA.Y == line.PointB.Y)
                    {
                        if (line.PointA.Y < height / 2d)
                        {
                            pen = topPen;
                        }
                        else
                        {
                            pen = bottomPen;
                        }
                    }
                }
                context.DrawLine(pen, new System.Windows.Point(line.PointA.X, line.PointA.Y), new System.Windows.Point(line.PointB.X, line.PointB.Y));
            }
        }
    }
}
