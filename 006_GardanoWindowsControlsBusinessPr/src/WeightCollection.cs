/*
 * Declares an ItemsControl with an Orientation setting, a default style keyed to its own type, and
 * a new Weight as the container for each generated item.
 */
using System.Windows;
using System.Windows.Controls;

namespace Gardano.Windows.Controls.Business.Primitives
{
    /// <summary>
    /// 重量を設定できるコンテナ
    /// </summary>
    public class WeightCollection
        : ItemsControl
    {
        /// <summary>
        /// Orientation
        /// </summary>
        public static DependencyProperty OrientationProperty;

        /// <summary>
        /// 静的なコンストラクタ
        /// </summary>
        static WeightCollection()
        {
            // Orientation defaults to Horizontal. It is registered with no layout options and no
            // change callback, so this control does not re-measure itself when it changes; only
            // what reads the property reacts.
            OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(WeightCollection), new FrameworkPropertyMetadata(Orientation.Horizontal));
            var type = typeof(WeightCollection);
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public WeightCollection()
        {
        }

        /// <summary>
        /// Orientation
        /// </summary>
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        /// <summary>
        /// アイテムコンテナーを返します。
        /// </summary>
        /// <returns>アイテムコンテナー</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Called for each item that is not its own container, so every such item gets a fresh
            // Weight.
            return new Weight();
        }
    }
}
