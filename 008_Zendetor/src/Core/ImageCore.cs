/*
 * Scales an image so that it fits a square of a given side, drawing it into a new bitmap with
 * high-quality bicubic smoothing; the static fields hold common widths in pixels for callers to
 * pass as the measure.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Resources;
using System.Windows.Media;
using Framework;

namespace Zendetor.Core
{
    using System;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Resources;
    using Framework;

    internal static class ImageCore
    {
        internal static int VGA;
        internal static int SVGA;
        internal static int XGA;
        static ImageCore()
        {
            VGA = 640;
            SVGA = 800;
            XGA = 1024;
        }
        /// <summary>
        /// Returns a new Bitmap that the caller must dispose; the source image is only read. With
        /// no measure the image is redrawn at its own size.
        /// </summary>
        internal static System.Drawing.Image Resize(System.Drawing.Image image, int? measure)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            //NOTE: wymiary obrazu
            //I: pomniejszanie
            System.Drawing.Size size = image.Size;

            if (measure.HasValue)
            {
                //NOTE: dla szerokości
                float proportionWidth = (float)measure.Value / (float)size.Width;
                //NOTE: dla wysokości
                float proportionHeight = (float)measure.Value / (float)size.Height;
                // Taking the smaller ratio makes the longer side equal measure. For example,
                // 1600x1200 with measure 800 gives ratios 0.5 and 0.667; 0.5 is taken, giving
                // 800x600. Images smaller than measure are scaled up the same way.
                float proportion = proportionWidth < proportionHeight ? proportionWidth : proportionHeight;

                int width = Convert.ToInt32(size.Width * proportion);
                int height = Convert.ToInt32(size.Height * proportion);

                size = new System.Drawing.Size(width, height);
            }
            //II: pomniejszanie
            Bitmap bitmap = new Bitmap(size.Width, size.Height);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            return bitmap;
        }
    }
}
