/*
 * Observable list of element view models that reports each add and remove; it starts empty or
 * filled from a given sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly.Assembly.Primitives
{
    public class ElementsViewModelCollection : ObservableCollection<ElementsViewModel>
    {
        public ElementsViewModelCollection() : base()
        {
        }

        public ElementsViewModelCollection(IEnumerable<ElementsViewModel> list) : base(list)
        {
        }
    }
}
