/*
 * Declares an ItemsControl whose default style is keyed to its own type and whose generated item
 * containers are Path shapes from System.Windows.Shapes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Gardano.Windows.Controls.Business.Primitives
{
    /// <summary>
    /// テクスチャコレクション
    /// </summary>
    public class TextureCollection
        : ItemsControl
    {
        /// <summary>
        /// 静的なコンストラクタ
        /// </summary>
        static TextureCollection()
        {
            var type = typeof(TextureCollection);
            DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public TextureCollection()
        {
        }

        /// <summary>
        /// アイテムコンテナーを返します。
        /// </summary>
        /// <returns>アイテムコンテナー</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // A new Path is created for each item that needs a container. By default ItemsControl
            // uses UIElement items as their own containers, so those items get no Path.
            return new Path();
        }
    }
}
