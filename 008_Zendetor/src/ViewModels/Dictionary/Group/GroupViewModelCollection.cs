/*
 * Observable list of group view models, so bindings follow additions and removals.
 */
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Dictionary.Group
{
    public class GroupViewModelCollection : ObservableCollection<GroupViewModel>
    {
    }
}
