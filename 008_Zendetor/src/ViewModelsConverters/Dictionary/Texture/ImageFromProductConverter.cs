/*
 * Turns a product texture id into a brush: the boxed Guid goes to TextureHelper.ParsePathTexture,
 * and the returned relative or absolute path is loaded as a BitmapImage inside a new ImageBrush.
 * The work runs inside a RunningTimeSpan scope, which is disposed once the brush is built.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Gardano.Business.Product;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Gardano.Diagnostics;

namespace Zendetor.ViewModelsConverters.Dictionary.Texture
{
    public class ImageFromProductConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            using (new RunningTimeSpan())
            {
                string uri = TextureHelper.ParsePathTexture((Guid)value);
                Uri luri = new Uri(uri, UriKind.RelativeOrAbsolute);
                return new ImageBrush() { ImageSource = new BitmapImage(luri) };
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
