/*
 * One-way converter giving the display name of a bound object through
 * ComponentModel.TypeDescriptor.GetDisplayName; a null value yields an empty string, and
 * ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters.Designer
{
    public class NameFromInstanceConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type target, object parameter, CultureInfo culture)
        {
            if (value == null) { return string.Empty; }
            return ComponentModel.TypeDescriptor.GetDisplayName(value);
        }

        object IValueConverter.ConvertBack(object value, Type target, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
