/*
 * Observable list of door view models, so bound views see each change; it starts empty or copies a
 * given sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly.Assembly
{
    public class DoorViewModelCollection : ObservableCollection<DoorViewModel>
    {
        public DoorViewModelCollection() : base()
        {
        }

        public DoorViewModelCollection(IEnumerable<DoorViewModel> list) : base(list)
        {
        }
    }
}
