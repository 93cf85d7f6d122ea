/*
 * Maps a Weight value to its display label from WeightResource for one-way binding. The label is
 * looked up in WeightResource.Culture, and the current UI culture is used when that is null.
 * Values with no case give an empty string.
 */
using System;
using System.Globalization;
using System.Text;

using System.Windows;
using System.Windows.Data;

using Gardano.Models;
using Gardano.Resources;

namespace Gardano.ViewModelsConverters.Weight
{
    public class LabelFromWeightConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convert is implemented explicitly, so it can be called only through IValueConverter,
        /// which is how WPF bindings call it.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws when the value is null or not a boxed Weight, so the bound property
            // must be of type Weight.
            Models.Weight weight = (Models.Weight)value;
            switch (weight)
            {
                // Each case returns the resource string whose name matches the member. If that key
                // is missing from the resources, GetString returns null rather than throwing.
                case Models.Weight.Glass40:
                    {
                        return (WeightResource.NameGlass40);
                    }
                case Models.Weight.Glass45:
                    {
                        return (WeightResource.NameGlass45);
                    }
                case Models.Weight.Plate10:
                    {
                        return (WeightResource.NamePlate10);
                    }
                case Models.Weight.Plate12:
                    {
                        return (WeightResource.NamePlate12);
                    }
                case Models.Weight.Plate16:
                    {
                        return (WeightResource.NamePlate16);
                    }
                case Models.Weight.Plate18:
                    {
                        return (WeightResource.NamePlate18);
                    }
                case Models.Weight.Plate18and16:
                    {
                        return (WeightResource.NamePlate18and16);
                    }
                case Models.Weight.Plate18to40:
                    {
                        return (WeightResource.NamePlate18to40);
                    }
                case Models.Weight.Plate18to22:
                    {
                        return (WeightResource.NamePlate18to22);
                    }
                // Any other Weight member, or an integer cast to Weight that matches no case,
                // yields an empty label.
                default:
                    {
                        return (string.Empty);
                    }
            }
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Labels are never turned back into Weight values; a two-way binding that writes back
            // reaches this throw.
            throw new NotSupportedException();
        }

        #endregion
    }
}
