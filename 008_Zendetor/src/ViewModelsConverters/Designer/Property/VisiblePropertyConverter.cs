/*
 * Shows or hides a property editor depending on whether the bound project holds a property object
 * of a given class. The converter parameter is a class name, and Helper.Test searches the project
 * model's Properties for it. A null project counts as no match, so the editor collapses.
 */
using Gardano.Models.Project;
using Zendetor.ViewModels.Designer.Project;
using System;
using System.Windows;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters.Designer.Property
{
    public class VisiblePropertyConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            bool visible = value == null ? false : Helper.Test((ProjectViewModel)value, (string)parameter);
            return visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }
        object IValueConverter.ConvertBack(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        internal static class Helper
        {
            internal static bool Test(ProjectViewModel project, string name)
            {
                // The explicit conversion runs through the Gardano view model type to reach the
                // project model and its property list.
                ProjectModel projectmodel = (ProjectModel)(Gardano.ViewModels.Designer.Project.ProjectViewModel)project;
                // Compares the runtime type's simple name, case-sensitive and without namespace,
                // so a parameter of FooProperty matches a class named FooProperty in any
                // namespace.
                foreach (object property in projectmodel.Properties) { if (property.GetType().Name == name) { return true; } }
                return false;
            }
        }
    }
}
