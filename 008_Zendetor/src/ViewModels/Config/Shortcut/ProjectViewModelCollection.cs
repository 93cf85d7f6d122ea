using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Config.Shortcut
{
    /// <summary>
    /// The product lines of one group in the settings.
    /// </summary>
    public class ProjectViewModelCollection : ObservableCollection<ProjectViewModel>
    {
        public ProjectViewModelCollection()
        {
        }
    }
}
