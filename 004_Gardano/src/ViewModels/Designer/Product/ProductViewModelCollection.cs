using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Product
{
    /// <summary>
    /// Represents the designer <see cref="ProductViewModel"/>
    /// based on the collection
    /// which provides notifications when items get added, removed.
    /// </summary>
    public class ProductViewModelCollection : ObservableCollection<ProductViewModel>
    {
        #region  Constructor

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="ProductViewModelCollection"/> класса.
        /// </summary>
        public ProductViewModelCollection() { }

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="ProductViewModelCollection"/> класса,
        /// оформляющий списком переданные параметры <paramref name="list"/>.
        /// </summary>
        /// <param name="list"></param>
        public ProductViewModelCollection(IEnumerable<ProductViewModel> list)
            : base(list) { }

        #endregion
    }
}
