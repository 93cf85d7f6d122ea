/*
 * Property-level check that a selling price is not below the purchase price of the same
 * ProductViewModel, which is read from the validation context's ObjectInstance; any other owner
 * throws ArgumentNullException.
 */
using Zendetor.ViewModels.Dictionary.Product.Product;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Zendetor.ViewModelsValidations.Dictionary.Product
{
    public class PriceSellingTooSmallValidationAttribute : ValidationAttribute
    {
        public PriceSellingTooSmallValidationAttribute() {}

        protected override ValidationResult IsValid(object value, ValidationContext context)
        {
            ProductViewModel viewmodel = context.ObjectInstance as ProductViewModel;
            if (viewmodel == null) { throw new ArgumentNullException("context"); }

            decimal? selling = (decimal?)value;
            // The check is skipped when either price is missing. Equal prices pass, while selling
            // 9.50 against purchase 10 fails, with the error attached to PriceSelling.
            if(selling.HasValue && viewmodel.PricePurchase.HasValue)
            {
                if (selling.Value < viewmodel.PricePurchase.Value) { return new ValidationResult(ErrorMessageString, new[] { "PriceSelling" }); }
            }

            return ValidationResult.Success;
        }
    }
}
