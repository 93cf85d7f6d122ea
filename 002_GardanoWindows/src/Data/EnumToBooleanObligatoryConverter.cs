using System;
using System.Globalization;
using System.Windows.Data;

namespace Gardano.Windows.Data
{
    /// <summary>
    /// Binds an enum value to a radio button: true when the value is the member named by the
    /// parameter. Checking a button gives that member back; unchecking changes nothing, so one
    /// member is always chosen. The enum type is the target type handed in.
    /// </summary>
    public class EnumToBooleanObligatoryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return false;

            return Enum.Parse(targetType, parameter.ToString()).Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (true.Equals(value) && parameter != null)
                return Enum.Parse(targetType, parameter.ToString());

            return Binding.DoNothing;
        }
    }
}
