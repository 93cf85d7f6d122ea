/*
 * Prints the controls passed to PrintCommand as page images. A ContentControl parameter gives
 * itself, and an ItemsControl gives its generated item containers. After the print dialog is
 * confirmed, each control's visual children are rendered to bitmaps at three times their size. One
 * scale that fits the largest bitmap into the printer's imageable area is applied to every image.
 * Each image goes on its own FixedPage of that area's size, pages outside the chosen range are
 * dropped, and the FixedDocument is sent to the selected queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Gardano;
using Gardano.Windows.Input;
using Image=System.Windows.Controls.Image;
using Panel = System.Windows.Controls.Panel;
using Size = System.Windows.Size;
using Thickness = System.Windows.Thickness;
using Math = System.Math;

namespace Zendetor.Windows
{
    public static class Printing
    {
        static Printing()
        {
            // The static constructor creates the command once, and the command runs PrintExecute
            // with the command parameter.
            Printing.PrintCommand = new RelayCommand(Printing.PrintExecute);
        }

        public static ICommand PrintCommand { get; private set; }

        private static void PrintExecute(Object parameter)
        {
            // A parameter that is neither kind, or is null, yields an empty sequence from both
            // helpers.
            var items = Helper.GetContentControl(parameter).Concat(Helper.GetControlCollection(parameter));
            Printing.Print(items);
        }

        private static void Print(IEnumerable<FrameworkElement> elements)
        {
            if (elements == null)
            {
                throw new ArgumentNullException("elements");
            }

            // Nothing to print (an empty items control, or a parameter of another type) asks
            // nothing of the user.
            if (!elements.Any())
            {
                return;
            }

            // UserPageRangeEnabled lets the user pick pages, and the page loop near the end
            // applies that choice.
            var printDialog = new PrintDialog { UserPageRangeEnabled = true };
            

            // ShowDialog returns a nullable bool, and printing goes on only when it is true.
            var wishToPrint = printDialog.ShowDialog();

            if (!wishToPrint.HasValue || !wishToPrint.Value)
            {
                return;

            }

     
            // There is one bitmap slot per element. elements is a lazy helper sequence, so Count
            // and ElementAt run it again on each call.
            var bitmaps = new ImageSource[elements.Count()];

            for (var iter = 0; iter < elements.Count(); ++iter)
            {
                var element = elements.ElementAt(iter);

                // Every FrameworkElement child is rendered into slot iter, so an element with
                // several such children keeps the last one.
                for (var childrenIter = 0; childrenIter < VisualTreeHelper.GetChildrenCount(element); ++childrenIter)
                {

                    var child = VisualTreeHelper.GetChild(element, childrenIter) as FrameworkElement;

                    if (child != null)
                    {


                        //Get the original dimensions of the control
                        var renderSize = child.RenderSize;
                        //Render at three times the screen resolution
                        // so our printet text will not look pixelated.
                        var bitmap = new RenderTargetBitmap(
                            (int)renderSize.Width * 3,
                            (int)child.RenderSize.Height * 3,
                            288d,
                            288d,
                            PixelFormats.Default);

                        // At 288 dpi, which is three times 96, a child of 200.7 by 100 renders to
                        // 600 by 300 pixels. Its Width and Height in device-independent units are
                        // then 200 and 100.
                        bitmap.Render(child);

                        bitmaps[iter] = bitmap;

                    }
                }
            }
     
            // The capabilities of the chosen queue and ticket give the imageable area's origin and
            // extent, used for the scale, the margins and the page size.
            var canvasCapabilities = printDialog.PrintQueue.GetPrintCapabilities(printDialog.PrintTicket);
            
            var scale = 1.0;
            // One scale serves all pages, so that the largest fits. It is taken from the largest
            // bitmap width and height plus the printable origin. Example: bitmaps 200×100 and
            // 300×150 with origin 20×20 give 320×170. An extent of 700×1000 then gives min(2.19,
            // 5.88), a scale of 2.19.
            var size = new Size(bitmaps.Max(action => action.Width), bitmaps.Max(action => action.Height));

            size = new Size(size.Width + canvasCapabilities.PageImageableArea.OriginWidth,
                            size.Height + canvasCapabilities.PageImageableArea.OriginHeight);

            // When both sides are NaN the scale stays 1.0. When only one side is a number, that
            // side alone sets the scale.
            if (!Double.IsNaN(size.Width) && !Double.IsNaN(size.Height))
            {
                scale =
                    Math.Min(
                        canvasCapabilities.PageImageableArea.ExtentWidth / size.Width,
                        canvasCapabilities.PageImageableArea.ExtentHeight / size.Height);
            }
            else if (!Double.IsNaN(size.Width))
            {
                scale = canvasCapabilities.PageImageableArea.ExtentWidth / size.Width;
            }
            else if (!Double.IsNaN(size.Height))
            {
                scale = canvasCapabilities.PageImageableArea.ExtentHeight / size.Height;
            }

            var frameworkElements = new FrameworkElement[elements.Count()];

            for (var iter = 0; iter < bitmaps.Length; iter++)
            {
                // Each image is scaled by the shared factor and offset by the imageable origin
                // through its margin.
                frameworkElements[iter] = new Image
                                    {
                                        Source = bitmaps[iter],
                                        LayoutTransform = new ScaleTransform { ScaleX = scale, ScaleY = scale },
                                        Margin = new Thickness
                                                     {
                                                         Top = canvasCapabilities.PageImageableArea.OriginHeight,
                                                         Left = canvasCapabilities.PageImageableArea.OriginWidth,
                                                     },

                                    };

                frameworkElements[iter].BeginInit();
                frameworkElements[iter].EndInit();

                //To avoid 'stretch to margin,' Overridde the available space withsomething infinite
                frameworkElements[iter].Measure(new Size { Height = Double.PositiveInfinity, Width = Double.PositiveInfinity });

                //Now arrange with the document
                frameworkElements[iter].Arrange(new Rect(0, 0, bitmaps[iter].Width - frameworkElements[iter].Margin.Left, bitmaps[iter].Height - frameworkElements[iter].Margin.Top));
                frameworkElements[iter].UpdateLayout();
            }

            // The pages and the paginator both use the imageable extent as their size.
            var extentSize = new Size(canvasCapabilities.PageImageableArea.ExtentWidth, canvasCapabilities.PageImageableArea.ExtentHeight);
            var fixedDocument = new FixedDocument();
            fixedDocument.DocumentPaginator.PageSize = new Size(extentSize.Width, extentSize.Height);

            for (var iter = 0; iter < frameworkElements.Length; iter++)
            {
                // When PageTo is 0, no filtering is done and every page is kept. Otherwise the
                // page numbered iter + 1 stays only when Between.CompareTo returns 0.
                if (printDialog.PageRange.PageTo != 0)
                {
                    var interval = new Between(printDialog.PageRange.PageFrom, printDialog.PageRange.PageTo);

                    if (interval.CompareTo(iter + 1) != 0)
                    {
                        continue;
                    }
                }

                var fixedPage = new FixedPage { Width = extentSize.Width, Height = extentSize.Height };

                fixedPage.Children.Add(frameworkElements[iter]);

                var page = new PageContent();
                ((IAddChild)page).AddChild(fixedPage);
                fixedDocument.Pages.Add(page);
            }
      
            // The job description passed to the print queue is an empty string.
            printDialog.PrintDocument(fixedDocument.DocumentPaginator, String.Empty);

        }

        /// <summary>
        /// ContainerFromIndex returns null for items without a generated container (not scrolled
        /// into view in a virtualizing panel); those items are passed over.
        /// </summary>
        internal static class Helper
        {
            /// <summary>
            /// Yields the target itself when it is a ContentControl, and nothing otherwise.
            /// </summary>
            internal static IEnumerable<FrameworkElement> GetContentControl(Object target)
            {
                var control = target as ContentControl;

                if (control != null)
                {
                    yield return control;
                }
            }

            internal static IEnumerable<FrameworkElement> GetControlCollection(Object target)
            {
                var items = target as ItemsControl; 

                if (items != null)
                {
                    // Containers are looked up by index, so the printed order follows Items.
                    for (var i = 0; i < items.Items.Count; i++)
                    {
                        var container = items.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement;

                        if (container != null)
                        {
                            yield return container;
                        }
                    }
                }
            }
        }

    }
}
