#region using
using System;
using System.Globalization;

using System.Windows;
using System.Windows.Data;

using Gardano.Core;

using Gardano.ViewModels.Designer.Project.Project;
#endregion

namespace Gardano.ViewModelsConverters.Door
{
    /// <summary>
    /// Класс предназначен для конвертации размера двери из модели.
    /// </summary>
    public class SizeFromDoorConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-door value, including null, gives null back to the binding.
            DoorViewModel door = value as DoorViewModel;
            if (door == null)
            {
                return (door);
            }

            // Size is computed on every conversion, so the binding shows the current value each
            // time it refreshes.
            Size size = ProjectCore.DoorSize(door);

            // The parameter must be the exact string Width or Height; any other string gives null,
            // and a non-string parameter throws a cast error. The size is given as a double, the
            // type of an element's Width and Height.
            switch ((string)parameter)
            {
                case "Width":
                {
                    return ((double)size.Width);
                }
                case "Height":
                {
                    return ((double)size.Height);
                }
            }

            return (null);
        }
        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
