using System;
using System.ComponentModel.DataAnnotations;
using Framework.ComponentModel.DataAnnotations;

namespace Framework.ComponentModel.DataAnnotations
{
	/// <summary>
	/// Bazowy typ poszerzający funkcjonalność typu ValidationAttribute
	/// </summary>
	public abstract class ValidationAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
	{
		public ValidationAttribute() : base()
		{
		}

		public ValidationAttribute(string error) : base(error)
		{
		}

		/// <summary>
		/// Zwraca obiekt jeżeli walidacja jest pozytywna
		/// </summary>
		/// <param name="value">Obiekt walidacji</param>
		/// <param name="context">Obiekt pomocniczy służący do przekazania informacji o walidacji</param>
		protected System.ComponentModel.DataAnnotations.ValidationResult ValidationSuccess(object value, ValidationContext context)
		{
			return System.ComponentModel.DataAnnotations.ValidationResult.Success;
		}

		/// <summary>
		/// Zwraca obiekt jeżeli walidacja jest negatywna
		/// </summary>
		/// <param name="value">Obiekt walidacji</param>
		/// <param name="context">Obiekt pomocniczy służący do przekazania informacji o walidacji</param>
		protected System.ComponentModel.DataAnnotations.ValidationResult ValidationError(object value, ValidationContext context)
		{
			if (context == null) 
				throw new ArgumentNullException("context");

			// Member names stay null when the context names no member, for example in object-level
			// validation.
			string[] collection = context.MemberName == null ? null : new string[] { 
				context.MemberName 
			};

			return new System.ComponentModel.DataAnnotations.ValidationResult(FormatErrorMessage(context.DisplayName), collection);
		}
	}
}
