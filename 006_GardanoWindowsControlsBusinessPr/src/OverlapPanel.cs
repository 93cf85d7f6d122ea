/*
 * Lays children out in one row from left to right, each at the top edge and at its desired size. A
 * child is pulled back by Overlap units when its attached Index differs from that of the child
 * before it. Measure and arrange both call Helper.ToHorizontal, which turns the children's desired
 * widths and indices into cumulative x positions. The last position is the panel's width, and the
 * tallest child sets its height. ToHorizontal reads DesiredSize, so children must be measured
 * before it runs, and MeasureOverride measures them first for that reason.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Gardano.Windows.Controls.Business.Primitives
{
    /// <summary>
    /// 水平方向に重なる物を配置するパネル
    /// </summary>
    public class OverlapPanel
        : Panel
    {
        /// <summary>
        /// Index
        /// </summary>
        public static DependencyProperty IndexProperty;

        /// <summary>
        /// Overlap
        /// </summary>
        public static DependencyProperty OverlapProperty;

        /// <summary>
        /// Helper
        /// </summary>
        private Helper _helper;

        /// <summary>
        /// 静的なコンストラクター
        /// </summary>
        static OverlapPanel()
        {
            // Index defaults to 0, so children that never set it form one group and sit edge to
            // edge; Overlap applies only where the Index changes between neighbours.
            OverlapPanel.IndexProperty = DependencyProperty.RegisterAttached("Index", typeof(int), typeof(OverlapPanel), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange));
            // Changing Index or Overlap after layout starts a new layout pass. A negative Overlap
            // widens the gap instead.
            OverlapPanel.OverlapProperty = DependencyProperty.Register("Overlap", typeof(int), typeof(OverlapPanel), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));
        }

        /// <summary>
        /// Index をセットします。
        /// </summary>
        /// <param name="element">Index を設定する UIElement</param>
        /// <param name="value">UIElement で設定される Index</param>
        public static void SetIndex(UIElement element, int value)
        {
            // Both accessors throw ArgumentNullException for a null element; GetIndex returns 0
            // when nothing was set.
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            element.SetValue(OverlapPanel.IndexProperty, value);
        }

        /// <summary>
        /// Index を取得します。
        /// </summary>
        /// <param name="element">Index に設定されている UIElement</param>
        /// <returns>UIElement に設定されている Index</returns>
        public static int GetIndex(UIElement element)
        {
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            return (int)element.GetValue(OverlapPanel.IndexProperty);
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public OverlapPanel()
        {
            // The helper keeps a reference back to this panel so it can read Overlap and, when
            // given no collection, Children.
            this._helper = new Helper(this);
        }

        /// <summary>
        /// UIElement の Index の開始が重なる数 
        /// </summary>
        public int Overlap
        {
            get { return (int)GetValue(OverlapPanel.OverlapProperty); }
            set { SetValue(OverlapPanel.OverlapProperty, value); }
        }

        /// <summary>
        /// 子の処理を行います。
        /// </summary>
        /// <param name="available">子要素のサイズ</param>
        /// <returns>子に設定する Size</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:RelationalComparison", Justification = "null チェックは上位のメソッドで行っています")]
        protected override System.Windows.Size MeasureOverride(System.Windows.Size available)
        {
            var width = 0d;
            var height = 0d;
            for (var index = 0; index < this.InternalChildren.Count; index++)
            {
                // Each child is offered the whole available size, so no child is limited by the
                // space its neighbours take.
                this.InternalChildren[index].Measure(available);
                if (height < this.InternalChildren[index].DesiredSize.Height)
                {
                    height = this.InternalChildren[index].DesiredSize.Height;
                }
            }

            // The width comes from ToHorizontal rather than a plain sum of widths, so overlaps
            // shrink the panel. With no children the array is [0] and the width is 0.
            var horizontals = this._helper.ToHorizontal(this.InternalChildren);
            width = horizontals.Last();
            return new System.Windows.Size(width, height);
        }

        /// <summary>
        /// 子の処理を行います。
        /// </summary>
        /// <param name="final">使用する Size</param>
        /// <returns>子の Size</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:RelationalComparison", Justification = "null チェックは上位のメソッドで行っています")]
        protected override System.Windows.Size ArrangeOverride(System.Windows.Size final)
        {
            var width = 0d;
            var height = 0d;
            // Positions are recomputed from the desired sizes of the last measure pass. The final
            // size offered by the parent is ignored, and the panel reports the same size it
            // measured.
            var horizontals = this._helper.ToHorizontal(this.InternalChildren);
            for (int index = 0; index < this.InternalChildren.Count; index++)
            {
                var child = this.InternalChildren[index];
                var size = new System.Windows.Size(child.DesiredSize.Width, child.DesiredSize.Height);
                // Y stays 0, so shorter children align to the top.
                var point = new System.Windows.Point() { X = horizontals[index] };
                child.Arrange(new Rect(point, size));
                if (height < size.Height)
                {
                    height = size.Height;
                }
            }

            width = horizontals.Last();
            return new System.Windows.Size(width, height);
        }

        /// <summary>
        /// 作業を補助する物を提供します。
        /// </summary>
        internal class Helper
        {
            /// <summary>
            /// Supplies Overlap and the default children; never null after construction.
            /// </summary>
            private OverlapPanel _panel;

            /// <summary>
            /// インスタンスを初期化します。
            /// </summary>
            /// <param name="panel">補助する OverlapPanel</param>
            internal Helper(OverlapPanel panel)
            {
                if (panel == null)
                {
                    throw new System.ArgumentNullException("panel");
                }
                this._panel = panel;
            }

            /// <summary>
            /// 水平方向のリストを返します。
            /// </summary>
            /// <param name="children">処理を行う UIElementCollection</param>
            /// <returns>要素が並ぶ場所</returns>
            internal double[] ToHorizontal(UIElementCollection children = null)
            {
                if (children == null)
                {
                    children = this._panel.Children;
                }

                // The array has one more entry than there are children: entry i is the x of child
                // i, and the last entry is the right edge. Before summing, entry i holds the width
                // of child i-1, less Overlap when the two indices differ, and the last entry holds
                // the last child's width with no overlap. Widths 50, 40, 30 with indices 0, 0, 1
                // and Overlap 10 give [0, 50, 30, 30], which sums to [0, 50, 80, 110].
                var result = new double[children.Count + 1];
                result[0] = 0d;
                for (int index = 1; index < children.Count; index++)
                {
                    var previousIndex = OverlapPanel.GetIndex(children[index - 1]);
                    var currentIndex = OverlapPanel.GetIndex(children[index]);
                    result[index] = children[index - 1].DesiredSize.Width;
                    if (previousIndex != currentIndex)
                    {
                        result[index] -= this._panel.Overlap;
                    }
                }
                // An empty collection has no last child, so this is guarded; the array then stays
                // [0].
                if (children.Count != 0)
                {
                    var child = children[children.Count - 1];
                    result[children.Count] = child.DesiredSize.Width;
                }
                // A running sum turns the per-gap widths into absolute positions.
                for (int index = 1; index < result.Length; index++)
                {
                    result[index] += result[index - 1];
                }
                return result;
            }
        }
    }
}
