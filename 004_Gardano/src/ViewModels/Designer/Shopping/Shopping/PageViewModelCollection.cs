/*
 * An observable list of PageViewModel items; the second constructor fills it from an existing
 * sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Shopping.Shopping
{
    public class PageViewModelCollection : ObservableCollection<PageViewModel>
    {
        public PageViewModelCollection()
        {
        }

        public PageViewModelCollection(IEnumerable<PageViewModel> list)
            : base(list)
        {
        }
    }
}
