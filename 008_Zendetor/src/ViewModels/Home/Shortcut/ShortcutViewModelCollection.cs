using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Home.Shortcut
{
    /// <summary>
    /// Represents collection of shortcut ; inherits <see cref="ObservableCollection{T}"/>.
    /// </summary>
    public class ShortcutViewModelCollection : ObservableCollection<ShortcutViewModel>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ShortcutViewModelCollection"/> class.
        /// </summary>
        public ShortcutViewModelCollection()
        {
        }

        #endregion
    }
}
