using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Home.Shortcut
{
    /// <summary>
    /// Represents collection of second type shortcut command wrapper ; inherits <see cref="ObservableCollection{T}"/>.
    /// </summary>
    public class ProjectViewModelCollection : ObservableCollection<ProjectViewModel>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectViewModelCollection"/> class.
        /// </summary>
        public ProjectViewModelCollection()
        {
        }

        #endregion
    }
}
