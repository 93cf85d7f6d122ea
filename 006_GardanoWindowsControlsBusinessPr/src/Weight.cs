/*
 * An item container control whose static constructor makes WPF look up its default style under its
 * own type instead of ContentControl's.
 */
using System.Windows;
using System.Windows.Controls;

namespace Gardano.Windows.Controls.Business.Primitives
{
    /// <summary>
    /// WeightCollection のアイテムコンテナー
    /// </summary>
    public class Weight
        : ContentControl
    {
        /// <summary>
        /// 静的なコンストラクタ
        /// </summary>
        static Weight()
        {
            var type = typeof(Weight);
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
    }
}
