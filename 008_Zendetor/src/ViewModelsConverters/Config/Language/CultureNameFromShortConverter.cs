/*
 * One-way binding converter that turns a culture name string into that culture's native display
 * name by building a CultureInfo from it; the value must be a string, and an unrecognized name
 * makes the constructor throw.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters.Config.Language
{
    public class CultureNameFromShortConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type target, object parameter, CultureInfo culture)
        {
            CultureInfo cinfo = new CultureInfo((string)value);
            return cinfo == null ? string.Empty : cinfo.NativeName;
        }

        object IValueConverter.ConvertBack(object value, Type target, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
