using System;

namespace Zendetor.ViewModels.Dictionary.Product
{
    /// <summary>
    /// Wraps profile products to be presented in designer view.
    /// </summary>
    public class ProfileViewModel : Product.ProductViewModel
    {
        #region Constructor

        /// <summary>
        /// Creates new instance of the <see cref="ProfileViewModel"/> class.
        /// </summary>
        /// <param name="product">The product to be wrapped.</param>
        public ProfileViewModel(Guid product)
            : base(product)
        {
        }

        #endregion
    }
}
