/*
 * Binds a Side enum to a boolean in both directions by forwarding Convert and ConvertBack to a
 * private EnumToBooleanObligatoryConverter. It passes typeof(Side) as the target type in place of
 * the binding's own target.
 */
using Gardano.Models;
using Gardano.Windows.Data;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters
{
    public class SideToBooleanObligatoryConverter : IValueConverter
    {
        private readonly IValueConverter _base = new EnumToBooleanObligatoryConverter();

        object IValueConverter.Convert(object value, Type target, object parameter, CultureInfo culture)
        {
            return _base.Convert(value, typeof(Side), parameter, culture);
        }
        object IValueConverter.ConvertBack(object value, Type target, object parameter, CultureInfo culture)
        {
            return _base.ConvertBack(value, typeof(Side), parameter, culture);
        }
    }
}
