using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Dictionary.Product.Product
{
    /// <summary>
    /// Represents collection of product view models; inherits <see cref="ObservableCollection{ProductViewModel}"/>.
    /// </summary>
    public class ProductViewModelCollection : ObservableCollection<ProductViewModel>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductViewModelCollection"/> class.
        /// </summary>
        public ProductViewModelCollection()
        {
        }

        #endregion Constructor
    }
}
