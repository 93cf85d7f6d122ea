/*
 * Class-level check on a ProductViewModel: when a selling price is set, DateUpdate and DateVersion
 * must match, otherwise the base class's ValidationError result is returned. Any other value type
 * throws NotSupportedException.
 */
using Zendetor.ViewModels.Dictionary.Product.Product;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Zendetor.ViewModelsValidations.Dictionary.Product
{
    public class PriceSellingTooOldValidationAttribute : Framework.ComponentModel.DataAnnotations.ValidationAttribute
    {
        static bool IsCorrect(int? stateA, int? stateB)
        {
            // Together with the next line, a missing date on either side passes, and only two
            // present but different values fail: 5 and 7 fail, 7 and 7 pass, null and 7 pass.
            if(!stateA.HasValue  && !stateB.HasValue) { return true; }
            if(!stateA.HasValue && stateB.HasValue || !stateB.HasValue && stateA.HasValue) { return true; }
            return stateA.Value == stateB.Value;
        }
        
        protected override ValidationResult IsValid(object value, ValidationContext context)
        {
            ProductViewModel viewmodel = value as ProductViewModel;
            if (viewmodel == null) { throw new NotSupportedException(); }
            if (!viewmodel.PriceSelling.HasValue) { return ValidationResult.Success; }

            bool validation = IsCorrect(viewmodel.DateUpdate, viewmodel.DateVersion);
            if (!validation) { return base.ValidationError(value, context); }
            
            return base.ValidationSuccess(value, context);
        }
    }
}
