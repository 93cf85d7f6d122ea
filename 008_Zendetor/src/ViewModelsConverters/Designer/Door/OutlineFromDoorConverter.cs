using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Gardano;
using Gardano.Models.Project;
using Gardano.ViewModels.Designer.Project.Project;

namespace Zendetor.ViewModelsConverters.Designer.Door
{
    /// <summary>
    /// The outline of a door in its own coordinates, from its top left corner: the hull of its
    /// forms as the project holds them, before the frame and the joins cut them.
    /// </summary>
    public class OutlineFromDoorConverter : IValueConverter
    {
        private readonly IValueConverter _converter = new Gardano.ViewModelsConverters.PointsConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a door, including null, yields null.
            DoorViewModel door = value as DoorViewModel;
            if (door == null)
                return null;
            DoorModel model = door;
            return _converter.Convert(Points.Sheath(model.Forms.SelectMany(form => form.Points)), targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
