/*
 * Declares a control whose only state of its own is the Points dependency property; its look comes
 * from the default style keyed to the Measure type.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Gardano.Windows.Controls.Business
{
    /// <summary>
    /// 測定を行うコントロール
    /// </summary>
    public class Measure
        : Control
    {
        /// <summary>
        /// 計測中のポイント集
        /// </summary>
        public static DependencyProperty PointsProperty;

        /// <summary>
        /// 静的なコンストラクタ
        /// </summary>
        static Measure()
        {
            // Points defaults to null, and its change callback does nothing, so setting it has no
            // effect here beyond notifying bindings and templates.
            PointsProperty = DependencyProperty.Register("Points", typeof(PointCollection), typeof(Measure), new FrameworkPropertyMetadata(null, OnPointsChanged));
            var type = typeof(Measure);
            // Overriding the style key makes WPF look up a theme style for Measure itself instead
            // of reusing the style of the base Control.
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        /// <summary>
        /// Points プロパティの変更
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="args">イベントの引数</param>
        [SuppressMessage("Microsoft.Design", "CA1801:不要なパラメーターを確認します", Justification = "sender", MessageId = "sender")]
        private static void OnPointsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public Measure()
        {
        }

        /// <summary>
        /// 計測中のポイント集
        /// </summary>
        public PointCollection Points
        {
            // Returns null until a collection is assigned.
            get { return (PointCollection)GetValue(PointsProperty); }
            set { SetValue(PointsProperty, value); }
        }
    }
}
