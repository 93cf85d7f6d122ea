using System;
using System.Windows;
using System.Windows.Data;

using System.Globalization;

namespace Gardano.ViewModelsConverters
{
    public class ThicknesConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws if the value is null or not a Thickness of the designer (a door's
            // frame); the result is the WPF Thickness of the same four sides.
            Gardano.Thickness thickness = (Gardano.Thickness)value;

            double left = thickness.Left;
            double right = thickness.Right;
            double top = thickness.Top;
            double bottom = thickness.Bottom;

            // The returned thickness keeps the same four sides; the constructor takes them in
            // left, top, right, bottom order.
            return new System.Windows.Thickness(left, top, right, bottom);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
