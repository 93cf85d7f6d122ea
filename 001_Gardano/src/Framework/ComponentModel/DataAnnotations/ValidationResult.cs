using System.ComponentModel.DataAnnotations;

namespace Framework.ComponentModel.DataAnnotations
{
	/// <summary>
	/// Rozszerzony obiekt służący do przekazania informacji o walidacji.
	/// </summary>
	public class ValidationResult : System.ComponentModel.DataAnnotations.ValidationResult
	{
		public ValidationResult(string message) : base(message)
		{
		}

		public ValidationResult(string message, string[] members) : base(message, members)
		{
		}
	}
}
