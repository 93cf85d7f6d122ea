/*
 * Picks a WPF data template for each item by its exact runtime type, mapping the three view model
 * types to the three template properties.
 */
using System;
using System.Windows.Controls;


using Gardano.Models;
using Gardano.ViewModels.Designer.Assembly;
using System.Windows;

namespace Gardano.Views.Designer.Assembly.Product
{
    public class ProductTemplateSelector : DataTemplateSelector
    {
        public ProductTemplateSelector()
            : base()
        { }

        public System.Windows.DataTemplate FormTemplate { get; set; }

        public System.Windows.DataTemplate ProfilTemplate { get; set; }

        public System.Windows.DataTemplate ProductTemplate { get; set; }

        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // A null item has no type to test, so it gets no template.
            if (item == null)
            {
                return null;
            }

            // Compared with ==, so a subclass of these view models gets no match.
            Type type = item.GetType();

            if (type == typeof(FormViewModel))
            {
                return FormTemplate;
            }

            else if (type == typeof(ProfilViewModel))
            {
                return ProfilTemplate;
            }

            else if (type == typeof(ProductViewModel))
            {
                return ProductTemplate;
            }

            // Any other type, and any template property left unset, yields null.
            return null;
        }
    }
}
