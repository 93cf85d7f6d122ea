/*
 * An observable list of FormViewModel items that raises collection-change events; the second
 * constructor fills it from an existing sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Form
{
    public class FormViewModelCollection : ObservableCollection<FormViewModel>
    {
        public FormViewModelCollection()
        {
        }

        public FormViewModelCollection(IEnumerable<FormViewModel> list)
            : base(list)
        {
        }
    }
}
