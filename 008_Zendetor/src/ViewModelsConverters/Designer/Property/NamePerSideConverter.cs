/*
 * Maps a boxed Side value to its localized name from SideResource: Right and Left have entries,
 * while null or any other Side value yields an empty string. A non-null value must be a Side;
 * ConvertBack throws NotSupportedException.
 */
using Gardano.Models;
using Zendetor.Resources;
using System;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters.Designer.Property
{
    public class NamePerSideConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) { return string.Empty; }

            switch ((Side)value)
            {
                case Side.Right: return SideResource.Right;
                case Side.Left: return SideResource.Left;
            }
            return string.Empty;
        }
        object IValueConverter.ConvertBack(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
