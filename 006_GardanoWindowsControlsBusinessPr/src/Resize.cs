/*
 * Wraps content in a control that, once its template is applied, places a ResizeAdorner over the
 * template's PART_Presenter. The adorner draws three Thumb strips just outside the left, top and
 * right edges. While a strip is dragged, its offsets accumulate in ChangeWidth and ChangeHeight,
 * and the strips move to preview the new size. When the drag ends, the total change in whole units
 * goes to SizeCommand as a Gardano.Size and the preview is cleared. The nested Size class turns a
 * thumb's drag offsets into a signed width and height change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace Gardano.Windows.Controls.Business.Primitives
{
    /// <summary>
    /// サイズを変更するコントロール
    /// </summary>
    [ContentProperty("Content")]
    public class Resize
        : ContentControl
    {
        /// <summary>
        /// SizeCommand
        /// </summary>
        public static readonly DependencyProperty SizeCommandProperty;

        /// <summary>
        /// 静的なコンストラクタ
        /// </summary>
        static Resize()
        {
            // SizeCommand defaults to null and its change callback does nothing; the value reaches
            // the adorner only through the binding made in OnApplyTemplate.
            SizeCommandProperty = DependencyProperty.Register("SizeCommand", typeof(ICommand), typeof(Resize), new PropertyMetadata(null, OnSizeCommandPropertyChanged));
            var type = typeof(Resize);
            // Makes WPF look up a theme style keyed to Resize, which must supply the
            // PART_Presenter that OnApplyTemplate reads.
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        /// <summary>
        /// SizeCommand プロパティの変更
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="args">イベントの引数</param>
        private static void OnSizeCommandPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public Resize()
        {
        }

        /// <summary>
        /// SizeCommand
        /// </summary>
        public ICommand SizeCommand
        {
            get { return (ICommand)GetValue(SizeCommandProperty); }
            set { SetValue(SizeCommandProperty, value); }
        }

        /// <summary>
        /// OnApplyTemplate
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must name a ContentControl PART_Presenter; a part of another type makes
            // this cast throw InvalidCastException.
            var presenter = (ContentControl)GetTemplateChild("PART_Presenter");
            // IsEnabled is copied at creation and then kept in step by the binding below.
            var adorner = new ResizeAdorner(presenter) { IsEnabled = IsEnabled };
            // GetAdornerLayer returns null when no AdornerLayer sits above the presenter, so the
            // control needs one among its ancestors, such as the one a Window supplies.
            var layer = AdornerLayer.GetAdornerLayer(presenter);
            layer.Add(adorner);

            // Both bindings run one way from this control, so the adorner follows changes to
            // SizeCommand and IsEnabled but never writes them back.
            var sizeBinding = new Binding("SizeCommand") { Source = this, Mode = BindingMode.OneWay };
            adorner.SetBinding(ResizeAdorner.SizeCommandProperty, sizeBinding);

            var enabledBinding = new Binding("IsEnabled") { Source = this, Mode = BindingMode.OneWay };
            adorner.SetBinding(UIElement.IsEnabledProperty, enabledBinding);
        }

        /// <summary>
        /// 所望のサイズを返します。
        /// </summary>
        /// <param name="size">測定するサイズ</param>
        /// <returns>このオブジェクトが必要とするサイズ</returns>
        protected override System.Windows.Size MeasureOverride(System.Windows.Size size)
        {
            // Layout is left to ContentControl; the handles are positioned by the adorner, not
            // here.
            return base.MeasureOverride(size);
        }

        /// <summary>
        /// オブジェクトと子のコントロールを配置して、親から提示されたサイズを決めます。
        /// </summary>
        /// <param name="size">コントロールが使用する最終的な領域</param>
        /// <returns>実際に使用されるサイズ</returns>
        protected override System.Windows.Size ArrangeOverride(System.Windows.Size size)
        {
            return base.ArrangeOverride(size);
        }

        /// <summary>
        /// ResizeAdorner
        /// </summary>
        public class ResizeAdorner
            : Adorner
        {
            /// <summary>
            /// The thickness of each handle strip in device-independent units, which is also how
            /// far outside the edge each strip starts.
            /// </summary>
            private const int SIZE = 40;
            /// <summary>
            /// SizeCommand
            /// </summary>
            public static readonly DependencyProperty SizeCommandProperty;
            /// <summary>
            /// Owns the three thumbs in the order left, top, right. VisualChildrenCount and
            /// GetVisualChild expose them so WPF renders and hit-tests them.
            /// </summary>
            private readonly VisualCollection _visuals;

            /// <summary>
            /// 静的なコンストラクタ
            /// </summary>
            static ResizeAdorner()
            {
                SizeCommandProperty = DependencyProperty.Register("SizeCommand", typeof(ICommand), typeof(ResizeAdorner));
            }

            /// <summary>
            /// インスタンスを初期化します。
            /// </summary>
            /// <param name="element">適応する要素</param>
            public ResizeAdorner(ContentControl element)
                : base(element)
            {
                this._visuals = new VisualCollection(this);
                // Index 0 is the left handle, 1 the top and 2 the right; Size.Change and
                // ArrangeOverride both depend on this order.
                for (var index = 0; index < 3; index++)
                {
                    var thumb = new Thumb();
                    thumb.DragStarted += OnThumbDragStarted;
                    thumb.DragDelta += OnThumbDragDelta;
                    thumb.DragCompleted += OnThumbDragCompleted;
                    // Hidden, unlike Collapsed, keeps a disabled handle in layout. Each lambda
                    // captures its own thumb because the variable is declared inside the loop.
                    thumb.IsEnabledChanged += (sender, args) => thumb.Visibility = thumb.IsEnabled ? Visibility.Visible : Visibility.Hidden;
                    thumb.Cursor = index == 0 ? Cursors.SizeWE
                                 : index == 1 ? Cursors.SizeNS
                                 : index == 2 ? Cursors.SizeWE
                                 : null;
                    this._visuals.Add(thumb);
                }
                // Re-arranges the handles whenever the adorned element is resized, since their
                // positions derive from its RenderSize.
                element.SizeChanged += OnElementSizeChanged;
                // NaN means no drag is in progress, and every reader treats it as 0.
                this.ChangeWidth = double.NaN;
                this.ChangeHeight = double.NaN;
            }

            /// <summary>
            /// サイズを変更する時に使用するコマンド
            /// </summary>
            public ICommand SizeCommand
            {
                get { return (ICommand)GetValue(SizeCommandProperty); }
                set { SetValue(SizeCommandProperty, value); }
            }

            /// <summary>
            /// OnApplyTemplate
            /// </summary>
            public override void OnApplyTemplate()
            {
                base.OnApplyTemplate();
                // Binds each thumb's IsEnabled to the adorner's, which in turn follows the Resize
                // control, so disabling the control disables the handles and hides them.
                foreach (var x in this._visuals.OfType<Thumb>())
                {
                    var binding = new Binding("IsEnabled")
                    {
                        Source = this,
                        Mode = BindingMode.OneWay
                    };
                    x.SetBinding(IsEnabledProperty, binding);
                }
            }

            /// <summary>
            /// 前回のレイアウトの伝達中に含成されたビジュアルの子の数を取得しま
            /// す。
            /// </summary>
            protected override int VisualChildrenCount
            {
                get { return this._visuals.Count; }
            }

            /// <summary>
            /// レイアウトパスの最後に Adorner の子を位置指定するために使用され
            /// ます。
            /// </summary>
            /// <param name="index">子のインデックス</param>
            /// <returns>
            /// Adorner の表示される要素の位置指定を行うために 
            /// ArrangeOverride で使用される子視覚オブジェクト
            /// </returns>
            protected override Visual GetVisualChild(int index)
            {
                return this._visuals[index];
            }

            /// <summary>
            /// Adorner 内の視覚オブジェクトの子の内容を提示します。
            /// </summary>
            /// <param name="arrange">サイズを計算するために使用します</param>
            /// <returns>
            /// 使用された実際の size を含む Size。実際の size はその幅または
            /// 高さの任意の小さい値になることがあります。
            /// </returns>
            protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrange)
            {
                // ElementAt relies on OfType keeping insertion order, so 0 is left, 1 is top and 2
                // is right. Layout uses the element's rendered size, so the handles sit at its
                // visible edges even when its parent stretches it.
                var items = this._visuals
                    .OfType<Thumb>();
                // With a 200 by 100 element and no drag, the left strip sits at x -40 sized 40 by
                // 100, the top strip at y -40 sized 200 by 40, and the right strip at x 200. A
                // ChangeWidth of 30 moves the left strip to -70 and the right to 230, so both side
                // strips move out whichever side is dragged; there is no bottom strip.
                var width = this.AdornedElement.RenderSize.Width;
                var height = this.AdornedElement.RenderSize.Height;
                var sideSize = new System.Windows.Size { Width = ResizeAdorner.SIZE, Height = height };
                var topSize = new System.Windows.Size { Width = width, Height = ResizeAdorner.SIZE };
                var leftPoint = new System.Windows.Point { X = -ResizeAdorner.SIZE - (double.IsNaN(this.ChangeWidth) ? 0 : this.ChangeWidth) };
                items.ElementAt(0).Arrange(new Rect(leftPoint, sideSize));
                var topPoint = new System.Windows.Point { Y = -ResizeAdorner.SIZE - (double.IsNaN(this.ChangeHeight) ? 0 : this.ChangeHeight) };
                items.ElementAt(1).Arrange(new Rect(topPoint, topSize));
                var rightPoint = new System.Windows.Point { X = (double.IsNaN(this.ChangeWidth) ? 0 : this.ChangeWidth) + width };
                items.ElementAt(2).Arrange(new Rect(rightPoint, sideSize));
                // Returns the offered size unchanged, since the strips lie outside the adorned
                // bounds.
                return arrange;
            }

            /// <summary>
            /// 横幅の変更
            /// </summary>
            private double ChangeWidth { get; set; }
            /// <summary>
            /// 立幅の変更
            /// </summary>
            private double ChangeHeight { get; set; }

            /// <summary>
            /// サムのドラッグ開始時の処理
            /// </summary>
            /// <param name="sender">イベントが発生したオブジェクト</param>
            /// <param name="args">イベントの引数</param>
            private void OnThumbDragStarted(object sender, DragStartedEventArgs args)
            {
            }

            /// <summary>
            /// サムのドラッグ完了時の処理
            /// </summary>
            /// <param name="sender">イベントが発生したオブジェクト</param>
            /// <param name="args">イベントの引数</param>
            private void OnThumbDragCompleted(object sender, DragCompletedEventArgs args)
            {
                // The handle follows the pointer, so this event's offsets are only what is left
                // since the last move; the change passed to the command adds them to the preview
                // totals, which are reset afterwards.
                var size = new Size(this)
                    .Change((Visual)sender, args.HorizontalChange, args.VerticalChange);
                // The completion's own change is added to the preview totals after truncating
                // them: a ChangeWidth of 25.6 plus a final change of 2 sends a width of 27.
                size = new Gardano.Size(
                    size.Width + (long)(double.IsNaN(this.ChangeWidth) ? 0 : this.ChangeWidth),
                    size.Height + (long)(double.IsNaN(this.ChangeHeight) ? 0 : this.ChangeHeight));
                // Clearing the totals before Update puts the handles back at the element's edges;
                // nothing here resizes the element itself.
                this.ChangeWidth = double.NaN;
                this.ChangeHeight = double.NaN;
                var layer = AdornerLayer.GetAdornerLayer(this.AdornedElement);
                layer.Update();
                // The command runs only when one is bound, and it is given the total change rather
                // than a new absolute size.
                if (this.SizeCommand != null)
                {
                    this.SizeCommand.Execute(size);
                }
            }

            /// <summary>
            /// サムのドラッグ中の処理
            /// </summary>
            /// <param name="sender">イベントが発生したオブジェクト</param>
            /// <param name="args">イベントの引数</param>
            private void OnThumbDragDelta(object sender, DragDeltaEventArgs args)
            {
                // Dragging the left handle 5 units to the left gives a HorizontalChange of -5,
                // which Change turns into +5 width, so ChangeWidth grows from 0 to 5. Update then
                // re-runs ArrangeOverride so the handles follow.
                var size = new Size(this)
                    .Change((Visual)sender, args.HorizontalChange, args.VerticalChange);
                this.ChangeWidth = (double.IsNaN(this.ChangeWidth) ? 0 : this.ChangeWidth) + size.Width;
                this.ChangeHeight = (double.IsNaN(this.ChangeHeight) ? 0 : this.ChangeHeight) + size.Height;
                var layer = AdornerLayer.GetAdornerLayer(this.AdornedElement);
                layer.Update();
            }

            /// <summary>
            /// 適応サイズが変更された時の処理
            /// </summary>
            /// <param name="sender">イベントが発生したオブジェクト</param>
            /// <param name="args">イベントの引数</param>
            private void OnElementSizeChanged(object sender, SizeChangedEventArgs args)
            {
                // The handle positions derive from the element's RenderSize, so they are
                // re-arranged on every size change.
                var layer = AdornerLayer.GetAdornerLayer(this.AdornedElement);
                layer.Update();
            }

            /// <summary>
            /// Size
            /// </summary>
            internal class Size
            {
                /// <summary>
                /// The adorner whose thumb collection gives each handle's place in the order.
                /// </summary>
                private readonly ResizeAdorner _adorner;

                /// <summary>
                /// インスタンスを初期化します。
                /// </summary>
                /// <param name="adorner">ResizeAdorner</param>
                internal Size(ResizeAdorner adorner)
                {
                    if (adorner == null)
                    {
                        throw new ArgumentNullException("adorner");
                    }
                    this._adorner = adorner;
                }

                /// <summary>
                /// ドラック中も同様の処理を行うので、共通処理として使用される
                /// メソッド
                /// </summary>
                /// <param name="thumb">ドラック中のサム</param>
                /// <param name="horizontalChange">水平方向の移動量</param>
                /// <param name="verticalChange">垂直方向の移動量</param>
                /// <returns>サイズの変更量</returns>
                internal Gardano.Size Change(Visual thumb, double horizontalChange = double.NaN, double verticalChange = double.NaN)
                {
                    if (thumb == null)
                    {
                        throw new ArgumentNullException("thumb");
                    }

                    // The handle is identified by its place in the collection. A thumb not in it
                    // gives -1 and falls through the switch as no change, and a sender that is not
                    // a Thumb makes the cast throw.
                    var index = this._adorner._visuals.IndexOf((Thumb)thumb);
                    var x = 0d;
                    var y = 0d;
                    switch (index)
                    {
                        // The left and top handles grow the size when dragged outward, which is
                        // negative movement, so their offsets are negated; the right handle grows
                        // with positive movement. Each handle changes only one axis.
                        case 0: x = horizontalChange * -1d; break;
                        case 1: y = verticalChange * -1d; break;
                        case 2: x = horizontalChange * 1d; break;
                    }

                    // The long casts drop fractions toward zero, so a change of 3.9 becomes 3 and
                    // -3.9 becomes -3.
                    return new Gardano.Size((long)x, (long)y);
                }
            }
        }
    }
}
