/*
 * Flattens the points of every form in a FormViewModelCollection into one PointCollection and
 * passes it, with the binding's target, parameter and culture, to the instance's PointsConverter;
 * converting back is not supported.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Data;

using Gardano.ViewModels.Designer.Form;

namespace Zendetor.ViewModelsConverters.Designer.Door
{
    public class FormsToPointsConverter : IValueConverter
    {
        private IValueConverter _converter = new Gardano.ViewModelsConverters.PointsConverter();

        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type target, object parameter, System.Globalization.CultureInfo culture)
        {
            var actions = value as FormViewModelCollection;
            // Any value that is not a FormViewModelCollection, null included, yields null without
            // reaching the inner converter.
            if (actions == null) return null ;
            // Points are concatenated form by form in collection order; forms with 4 and 3 points
            // give 7 points.
            var items = actions.SelectMany(action => action.Points);
            return _converter.Convert(new Gardano.Collections.Specialized.PointCollection(items), target, parameter, culture);
        }
        object IValueConverter.ConvertBack(object value, Type target, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
