using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary.Texture
{
    /// <summary>
    /// Class ProductViewModelCollection.
    /// </summary>
    public class ProductViewModelCollection : ObservableCollection<ProductViewModel> { }
}
