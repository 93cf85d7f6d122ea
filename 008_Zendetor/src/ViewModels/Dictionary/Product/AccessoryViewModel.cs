using System;

namespace Zendetor.ViewModels.Dictionary.Product
{
    /// <summary>
    /// Wraps accessory products to be presented in designer view.
    /// </summary>
    public class AccessoryViewModel : Product.ProductViewModel
    {
        #region Constructor

        /// <summary>
        /// Creates new instance of the <see cref="AccessoryViewModel"/> class.
        /// </summary>
        /// <param name="product">The product to be wrapped.</param>
        public AccessoryViewModel(Guid product)
            : base(product)
        {
        }

        #endregion
    }
}
