using System;
using Gardano.ViewModels.Designer.Product;

namespace Gardano.ViewModels.Designer.Pricing.Pricing
{
    /// <summary>
    /// Product view model.
    /// </summary>
    public class ProductsViewModel
    {
        #region  Private fields

        /// <summary>
        /// The Products.
        /// </summary>
        private readonly ProductViewModelCollection _products;

        #endregion

        #region  Constructor

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="ProductsViewModel"/> класса.
        /// </summary>
        public ProductsViewModel()
            : this(new ProductViewModelCollection()) { }

        /// <summary>
        /// Инициализирует объект <see cref="ProductsViewModel"/> класса
        /// на основе переданного параметра <paramref name="products"/>.
        /// </summary>
        /// <param name="products">Список продуктов.</param>
        public ProductsViewModel(ProductViewModelCollection products)
        {
            // The collection is kept, not copied, so changes made by the caller show through
            // Products and the reverse.
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            _products = products;
        }

        #endregion

        #region  Public properties

        /// <summary>
        /// Gets the Products.
        /// </summary>
        public ProductViewModelCollection Products
        {
            get { return _products; }
        }

        #endregion
    }
}
