/*
 * An observable list of DoorViewModel items that raises collection-change events; the second
 * constructor fills it from an existing sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Project.Project
{
    public class DoorViewModelCollection : ObservableCollection<DoorViewModel>
    {
        public DoorViewModelCollection()
        {
        }

        public DoorViewModelCollection(IEnumerable<DoorViewModel> list)
            : base(list)
        {
        }
    }
}
