/*
 * An observable list of ProfilViewModel items that raises collection-change events; the second
 * constructor fills it from an existing sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Profile
{
    public class ProfilViewModelCollection : ObservableCollection<ProfilViewModel>
    {
        public ProfilViewModelCollection()
        {
        }

        public ProfilViewModelCollection(IEnumerable<ProfilViewModel> list)
            : base(list)
        {
        }
    }
}
