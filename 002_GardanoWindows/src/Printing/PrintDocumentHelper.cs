using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using Controls = System.Windows.Controls;

namespace Gardano.Windows.Printing
{
    /// <summary>
    ///     印刷用ヘルパーを示します。
    /// </summary>
    public static class PrintDocumentHelper
    {
        /// <summary>
        ///     指定したフレームワーク要素を印刷します。
        /// </summary>
        /// <param name="elements">
        ///     印刷するフレームワーク要素。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="elements" /> cannot be null.
        /// </exception>
        public static void Print(IEnumerable<FrameworkElement> elements)
        {
            if (elements == null)
                throw new ArgumentNullException("elements");

            // ShowDialog returns a nullable bool, and only an explicit true (the user confirmed)
            // leads to printing; cancel or close prints nothing.
            var dialog = new Controls.PrintDialog();
            var result = dialog.ShowDialog();

            if (result.HasValue && result.Value)
            {
                var capabilities = dialog.PrintQueue.GetPrintCapabilities(dialog.PrintTicket);
                var scale = 1d;
                // The largest element sets the scale, so every page fits the imageable area.
                // Enumerable.Max throws on an empty sequence, so at least one element is required.
                // An element with no explicit Width or Height gives NaN, which Max passes over
                // unless every element has it; then scaling on that axis is disabled.
                var size = new Size(elements.Max(element => element.Width), elements.Max(element => element.Height));

                // 拡大率の計算
                if (!double.IsNaN(size.Width) && !double.IsNaN(size.Height))
                {
                    // The smaller ratio keeps both axes inside the page. For example, an area of
                    // 700×1000 and an element of 350×800 give min(2, 1.25) = 1.25.
                    scale = Math.Min(capabilities.PageImageableArea.ExtentWidth / size.Width,
                                     capabilities.PageImageableArea.ExtentHeight / size.Height);
                }
                else
                {
                    // Only one axis is known here. If both are NaN, the scale stays 1. If only the
                    // height is known, its ratio is used.
                    if (!double.IsNaN(size.Width))
                        scale = capabilities.PageImageableArea.ExtentWidth / size.Width;
                    if (!double.IsNaN(size.Height))
                        scale = capabilities.PageImageableArea.ExtentHeight / size.Height;
                }

                // 画像可能領域
                var areaSize = new Size(capabilities.PageImageableArea.ExtentWidth,
                                        capabilities.PageImageableArea.ExtentHeight);
                var fixedDocument = new FixedDocument();
                fixedDocument.DocumentPaginator.PageSize = new Size(areaSize.Width, areaSize.Height);

                // 各フレームワーク要素を印刷用に整形
                foreach (var element in elements)
                {
                    // This offsets the content by the printer's imageable origin so it is not
                    // clipped by the unprintable margin.
                    element.Margin = new Thickness {Top = capabilities.PageImageableArea.OriginHeight, Left = capabilities.PageImageableArea.OriginWidth};
                    element.Arrange(new Rect(fixedDocument.DocumentPaginator.PageSize));
                    // The scale is applied as a LayoutTransform so the scaled size takes part in
                    // layout and is not only a render effect.
                    element.LayoutTransform = new ScaleTransform(scale, scale);
                }

                // 各フレームワーク要素を FixedPage に追加
                foreach (var element in elements)
                {
                    // Showing the element in a window forces it to be measured and rendered before
                    // it goes onto a FixedPage. The one-second pause below runs once per element
                    // and blocks the calling thread.
                    var window = new Window {Content = element, Width = 250, Height = 25};
                    window.Show();

                    // 描画が終わらないうちに閉じることがあったので一時停止する
                    Thread.Sleep(1000);

                    // 明示的に Visual 関係を切っておかないとメモリリークする恐れがあるらしい
                    window.Closed += (sender, args) => window.Content = null;
                    // The Closed handler clears Content so the element loses its window parent. An
                    // element can have only one parent, and it is added to the FixedPage next.
                    window.Close();

                    var page = new FixedPage {Width = areaSize.Width, Height = areaSize.Height};
                    page.Children.Add(element);
                    var content = new PageContent();
                    // PageContent takes its FixedPage through IAddChild here.
                    ((IAddChild)content).AddChild(page);

                    fixedDocument.Pages.Add(content);
                }

                // Nothing is printed until the user has confirmed the dialog, and then every page
                // goes in one print job.
                dialog.PrintDocument(fixedDocument.DocumentPaginator, string.Empty);
            }
        }
    }
}
