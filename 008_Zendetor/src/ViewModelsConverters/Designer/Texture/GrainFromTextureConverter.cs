using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Gardano.Models;
using Zendetor.ViewModelsConverters.Dictionary.Texture;
using TextureViewModel = Gardano.ViewModels.Designer.Texture.TextureViewModel;

namespace Zendetor.ViewModelsConverters.Designer.Texture
{
    /// <summary>
    /// Fills the forms of one texture with its product's image, turned 90° where the grain runs
    /// across (Orientation.X).
    /// </summary>
    public class GrainFromTextureConverter : IValueConverter
    {
        private readonly IValueConverter _converter = new ImageFromProductConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a texture, including null, yields null and nothing is filled.
            TextureViewModel texture = value as TextureViewModel;
            if (texture == null)
                return null;
            Brush brush = (Brush)_converter.Convert(texture.Product, targetType, parameter, culture);
            if (texture.Orientation == Orientation.X)
                brush.RelativeTransform = new RotateTransform(90, 0.5, 0.5);
            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
