using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Pricing.Pricing
{
    /// <summary>
    /// Represents the designer <see cref="ProductsViewModel"/>
    /// based on the collection
    /// which provides notifications when items get added, removed.
    /// </summary>
    public class ProductsViewModelCollection : ObservableCollection<ProductsViewModel>
    {
        #region  Constructor

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="ProductsViewModelCollection"/> класса.
        /// </summary>
        public ProductsViewModelCollection() { }

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="ProductsViewModelCollection"/> класса,
        /// оформляющий списком переданные параметры <paramref name="list"/>.
        /// </summary>
        /// <param name="list"></param>
        public ProductsViewModelCollection(IEnumerable<ProductsViewModel> list)
            : base(list) { }

        #endregion
    }
}
