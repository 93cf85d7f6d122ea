/*
 * An observable list of PropertyViewModel items; the second constructor fills it by copying the
 * elements of a given list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Property
{
    public class PropertyViewModelCollection : ObservableCollection<PropertyViewModel>
    {
        public PropertyViewModelCollection()
        {
        }

        public PropertyViewModelCollection(IList<PropertyViewModel> list)
            : base(list)
        {
            ;
        }
    }
}
