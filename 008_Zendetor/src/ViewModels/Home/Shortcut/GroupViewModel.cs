using System.Collections.ObjectModel;
using Zendetor.ViewModels.Shortcut;

namespace Zendetor.ViewModels.Home.Shortcut
{
    /// <summary>
    /// A group of product lines (the part of a line's display name before the slash).
    /// </summary>
    public class GroupViewModel : NameViewModel
    {
        private readonly ProjectViewModelCollection _projects = new ProjectViewModelCollection();

        public GroupViewModel()
        {
        }

        public ProjectViewModelCollection Projects
        {
            get { return _projects; }
        }
    }

    public class GroupViewModelCollection : ObservableCollection<GroupViewModel>
    {
        public GroupViewModelCollection()
        {
        }
    }
}
