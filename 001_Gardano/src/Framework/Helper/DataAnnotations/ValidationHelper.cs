/*
 * Runs DataAnnotations attribute checks on any object and returns each failure as a list instead
 * of throwing.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace Framework.Helper.DataAnnotations
{
    public static class ValidationHelper
    {
        public static IEnumerable<ValidationResult> Validate(object instance)
        {
            var _results = new List<ValidationResult>();
            // A null instance yields an empty list, the same result as a valid object.
            if( instance != null )
                Validator.TryValidateObject( instance,
                                            new ValidationContext( instance, serviceProvider: null, items: null ),
                                            _results,
                                            validateAllProperties: true
                );
            return _results;
        }
    }
}
