using System;

namespace Zendetor.ViewModels.Dictionary.Product
{
    /// <summary>
    /// Wraps service products to be presented in designer view.
    /// </summary>
    public class ServiceViewModel : Product.ProductViewModel
    {
        #region Constructor

        /// <summary>
        /// Creates new instance of the <see cref="ServiceViewModel"/> class.
        /// </summary>
        /// <param name="product">The product to be wrapped.</param>
        public ServiceViewModel(Guid product)
            : base(product)
        {
        }

        #endregion
    }
}
