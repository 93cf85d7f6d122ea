/*
 * Ties shortcut groups to the home screen's project collections and gives an observable list of
 * such groups.
 */
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Home.Shortcut
{
    public class GroupViewModel : Zendetor.ViewModels.Shortcut.GroupViewModel<ProjectViewModelCollection>
    {
    }

    public class GroupViewModelCollection : ObservableCollection<GroupViewModel>
    {
    }
}
