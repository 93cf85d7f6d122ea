using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary
{
    /// <summary>
    /// Collection of texture view models.
    /// </summary>
    public class TextureViewModelCollection : ObservableCollection<TextureViewModel> { }
}
