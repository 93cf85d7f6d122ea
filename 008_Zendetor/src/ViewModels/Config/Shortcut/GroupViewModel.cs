/*
 * Fixes the shared shortcut group type to this namespace's project collection and keeps groups in
 * an observable list.
 */
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Config.Shortcut
{
    public class GroupViewModel : Zendetor.ViewModels.Shortcut.GroupViewModel<ProjectViewModelCollection>
    {
    }

    public class GroupViewModelCollection : ObservableCollection<GroupViewModel>
    {
    }
}
