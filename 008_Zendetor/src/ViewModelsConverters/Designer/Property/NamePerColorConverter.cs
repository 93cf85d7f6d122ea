/*
 * Builds a localized label for a color code. ColorHelper splits the boxed short into a base color
 * byte and an extra byte. The base is matched to a ColorResource name, and the extra adds a suffix
 * when RalOrWood classifies it as RAL or Wood. ConvertBack throws NotSupportedException.
 */
using Gardano.Business.Color;
using Zendetor.Resources;
using System;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters.Designer.Property
{
    public class NamePerColorConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            byte color = ColorHelper.Parse((short)value);
            byte extra = ColorHelper.ParseExtra((short)value);

            string namecolor = color == ColorHelper.Silver ? ColorResource.ColorSilver :
                                 color == ColorHelper.Gold ? ColorResource.ColorGold :
                                   color == ColorHelper.Bronze ? ColorResource.ColorBronze :
                                     color == Business.Color.ColorHelper.BrushedBronze ? ColorResource.ColorBrushedBronze :
                                       color == Business.Color.ColorHelper.BrushedCognac ? ColorResource.ColorBrushedCognac :
                                         color == Business.Color.ColorHelper.BrushedBlack ? ColorResource.ColorBrushedBlack : string.Empty;

            string nameextra = string.Empty;
            switch (ColorHelper.RalOrWood(extra))
            {
                case ColorHelper.Type.RAL: nameextra = ColorResource.ExtraRal; break;
                case ColorHelper.Type.Wood: nameextra = ColorResource.ExtraWood; break;
            }

            // With a suffix the result is "base + extra"; a base color with no match plus a RAL
            // extra gives just " + " followed by the RAL name. Without a suffix, only the base
            // name is returned, which is empty for a base color with no match.
            if (!string.IsNullOrEmpty(nameextra)) { return string.Format("{0} + {1}", namecolor, nameextra); }
            return namecolor;
        }
        object IValueConverter.ConvertBack(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
