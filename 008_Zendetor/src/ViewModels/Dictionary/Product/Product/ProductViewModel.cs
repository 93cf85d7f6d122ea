/*
 * Presents one dictionary product as an editable catalogue row. The constructor loads the product
 * by its identifier from the current data core and keeps that model. The properties read the model
 * directly, and the ones that can be set write to it and notify only on a real change. Raise picks
 * the row's subclass from the kind parsed out of the identifier, and the explicit conversion
 * returns the same model. Error runs the checks declared on the class, while the indexer checks
 * one column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Framework.Core;
using Framework.Models;
using Gardano.Business.Product;
using Zendetor.Resources.Dictionary;
using Zendetor.ViewModelsValidations.Dictionary.Product;

namespace Zendetor.ViewModels.Dictionary.Product.Product
{
    /// <summary>
    /// A row of the catalogue: one product of the dictionary, with its prices and a mark
    /// (IsOpen) for the commands that act on marked rows. A selling price below the purchase price,
    /// or one set under an older price list than the current one, is reported.
    /// </summary>
    [PriceSellingTooOldValidation(ErrorMessageResourceName = "PriceSellingTooOld", ErrorMessageResourceType = typeof(ErrorResource))]
    public class ProductViewModel : FocusViewModel,
        IDataErrorInfo
    {
        #region Field
        protected Gardano.Models.Dictionary.ProductModel product;
        private bool _isOpen;
        #endregion

        #region Constructor
        /// <summary>
        /// The data core is disposed right after the lookup, while the loaded model stays in the
        /// field. An unknown identifier throws ArgumentOutOfRangeException rather than leaving a
        /// row with no product.
        /// </summary>
        public ProductViewModel(Guid product)
        {
            using (var data = (Zendetor.Core.DataCore)Gardano.Core.DataCore.Current)
                this.product = data.ProductGet(product);
            if (this.product == null)
                throw new ArgumentOutOfRangeException("product");
        }

        /// <summary>
        /// The row that fits the kind of product the identifier encodes.
        /// </summary>
        public static ProductViewModel Raise(Guid product)
        {
            // Any kind other than accessory, profile or service falls through to a texture row, so
            // every identifier yields some row.
            switch (product.ParseProduct())
            {
                case Gardano.Models.Product.Accessory:
                    return new AccessoryViewModel(product);
                case Gardano.Models.Product.Profile:
                    return new ProfileViewModel(product);
                case Gardano.Models.Product.Service:
                    return new ServiceViewModel(product);
                default:
                    return new TextureViewModel(product);
            }
        }

        /// <summary>
        /// Returns the wrapped model itself, so edits made through the row are seen in it. A null
        /// row throws rather than converting to null.
        /// </summary>
        public static explicit operator Gardano.Models.Dictionary.ProductModel(ProductViewModel viewmodel)
        {
            if (viewmodel == null) throw new ArgumentNullException("viewmodel");
            return viewmodel.product;
        }
        #endregion

        #region Properties
        public Guid Product
        {
            get { return product.Product; }
        }

        public string Code
        {
            get { return product.Code; }
        }

        public virtual string Name
        {
            get { return product.Name; }
            set
            {
                if (Name == value)
                    return;
                product.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// The mark is held only by the row and not by the model, so a newly built row always
        /// starts unmarked.
        /// </summary>
        public bool IsOpen
        {
            get { return _isOpen; }
            set
            {
                if (_isOpen == value)
                    return;
                _isOpen = value;
                OnPropertyChanged("IsOpen");
            }
        }

        /// <summary>
        /// The setter checks nothing and writes any value, null included, to the model. The
        /// attribute only reports the problem when the column is validated.
        /// </summary>
        [PriceSellingTooSmallValidation(ErrorMessageResourceName = "PriceSellingTooSmall", ErrorMessageResourceType = typeof(ErrorResource))]
        public decimal? PriceSelling
        {
            get { return product.PriceSelling; }
            set
            {
                if (PriceSelling == value)
                    return;
                product.PriceSelling = value;
                OnPropertyChanged("PriceSelling");
            }
        }

        public decimal? PricePurchase
        {
            get { return product.PricePurchase; }
        }

        public int? DateUpdate
        {
            get { return product.DateUpdate; }
            set
            {
                if (DateUpdate == value)
                    return;
                product.DateUpdate = value;
                OnPropertyChanged("DateUpdate");
            }
        }

        public int? DateVersion
        {
            get { return product.DateVersion; }
        }
        #endregion

        #region IDataErrorInfo Members
        /// <summary>
        /// The row's own checks (its class attributes); the properties' are given by column.
        /// </summary>
        public String Error
        {
            get
            {
                var results = new List<ValidationResult>();
                // Only the attributes on the class are passed, so this checks the row as a whole,
                // such as a selling price that is too old. Property attributes like
                // PriceSellingTooSmall are left to the indexer.
                Validator.TryValidateValue(this, new ValidationContext(this, null, null), results, GetType().GetCustomAttributes(true).OfType<ValidationAttribute>());
                // Only the first message is returned. With no failures the result is an empty
                // string, which IDataErrorInfo reads as no error.
                return results.Select(action => action.ErrorMessage).FirstOrDefault() ?? String.Empty;
            }
        }

        public String this[String column]
        {
            get
            {
                // A null result from ValidateCore means the column passed, and it is returned as
                // an empty string.
                ErrorModel error = ValidateCore.Validate(this, column);
                return error == null ? String.Empty : error.Message;
            }
        }
        #endregion
    }
}
