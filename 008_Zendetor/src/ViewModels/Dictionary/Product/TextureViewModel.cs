using Gardano.Models.Dictionary.Product;
using System;

namespace Zendetor.ViewModels.Dictionary.Product
{
    /// <summary>
    /// Wraps texture products to be presented in designer view.
    /// </summary>
    public class TextureViewModel : Product.ProductViewModel
    {
        #region Constructor

        /// <summary>
        /// Creates new instance of the <see cref="TextureViewModel"/> class.
        /// </summary>
        /// <param name="product">The product to be wrapped.</param>
        public TextureViewModel(Guid product)
            : base(product)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets name of the product
        /// </summary>
        public override string Name
        {
            get
            {
                // When Code is non-empty the name is shown as code and name joined by a space,
                // e.g. code "T12" and name "Oak" give "T12 Oak". Otherwise only the product name
                // is shown.
                return !string.IsNullOrEmpty(Code) ? product.Code + " " + product.Name : product.Name;
            }
            set
            {
                // The display name is derived, so any write throws.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets or sets availability of the product for the order.
        /// </summary>
        public bool Enable
        {
            get
            {
                // This relies on the wrapped product being a TextureModel, because the helper
                // casts with "as".
                return Helper.Texture(this).Enable;
            }
            set
            {
                // Setting the same value does nothing, so no change notification is raised.
                if (Enable == value)
                {
                    return;
                }

                Helper.Texture(this).Enable = value;
                OnPropertyChanged("Enable");
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Performs helper functions for the <see cref="TextureViewModel"/> class.
        /// </summary>
        internal static class Helper
        {
            #region Internal Method

            /// <summary>
            /// Converts the value of the product property to <see cref="TextureModel"/> model instance.
            /// </summary>
            /// <param name="viewmodel">The instance of the <see cref="TextureViewModel"/> model to be converted.</param>
            /// <returns>The instance of the <see cref="TextureModel"/> model class.</returns>
            internal static TextureModel Texture(TextureViewModel viewmodel)
            {
                if (viewmodel == null)
                {
                    throw new ArgumentNullException("viewmodel");
                }
                // "as" gives null instead of throwing when the product is not a TextureModel.
                return viewmodel.product as TextureModel;
            }

            #endregion
        }

        #endregion
    }
}
