/*
 * Renders a color code as a solid brush. ColorHelper.Parse reduces the boxed short to a base color
 * byte, and fixed RGB values are chosen for each known color; for example, Gold gives 255, 201,
 * 14. ConvertBack throws NotSupportedException.
 */
using Gardano.Business.Color;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Zendetor.ViewModelsConverters
{
    public class ShortToColorConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type target, object parameter, CultureInfo culture)
        {
            byte color = ColorHelper.Parse((short)value);
            // Starts as opaque black, so an unmatched color renders the same as BrushedBlack.
            Color colorvalue = new Color() { A = 255 };

            // These are independent ifs rather than else-if, so when constants coincide the later
            // assignment wins; Bronze and BrushedBronze use the same RGB value.
            if (color == ColorHelper.Silver) { colorvalue.R = 195; colorvalue.G = 195; colorvalue.B = 195; }
            if (color == ColorHelper.Gold) { colorvalue.R = 255; colorvalue.G = 201; colorvalue.B = 14; }
            if (color == ColorHelper.Bronze) { colorvalue.R = 185; colorvalue.G = 122; colorvalue.B = 87; }
            if (color == Business.Color.ColorHelper.BrushedBronze) { colorvalue.R = 185; colorvalue.G = 122; colorvalue.B = 87; }
            if (color == Business.Color.ColorHelper.BrushedBlack) { colorvalue.R = 0; colorvalue.G = 0; colorvalue.B = 0; }
            if (color == Business.Color.ColorHelper.BrushedCognac) { colorvalue.R = 159; colorvalue.G = 56; colorvalue.B = 29; }

            return new SolidColorBrush(colorvalue);
        }

        object IValueConverter.ConvertBack(object value, Type target, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
