using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary.Texture
{
    /// <summary>
    /// Collection of group view models.
    /// </summary>
    public class GroupViewModelCollection : ObservableCollection<GroupViewModel> { }
}
