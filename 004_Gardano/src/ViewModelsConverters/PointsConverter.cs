/*
 * Turns the designer's point collection into a WPF PointCollection so XAML can bind it, casting
 * each X and Y to double. ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Windows;
using System.Windows.Data;

using Gardano.Collections.Specialized;

namespace Gardano.ViewModelsConverters
{
    public class PointsConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            PointCollection input = value as PointCollection;
            // A null value, or a value that is not the designer's PointCollection, yields null.
            if (input == null)
            {
                return (input);
            }

            // For example, a point with X 10 and Y 20 becomes the WPF point (10.0, 20.0); the
            // input order is kept.
            IEnumerable<System.Windows.Point> points = input.Select(
                action => new System.Windows.Point((double)action.X, (double)action.Y));

            return (new System.Windows.Media.PointCollection(points));
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
