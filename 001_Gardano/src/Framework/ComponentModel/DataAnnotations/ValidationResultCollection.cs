/*
 * A Collection of DataAnnotations validation results. The list constructor copies the given
 * sequence with ToList, so later changes to that source are not seen, and a null source throws.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace Framework.ComponentModel.DataAnnotations
{
	/// <summary>
	/// Rozszerzona wersja obiektu służącego do przekazania informacji o walidacji.
	/// </summary>
	public class ValidationResultCollection : Collection<System.ComponentModel.DataAnnotations.ValidationResult>
	{
		public ValidationResultCollection() : base()
		{
		}

		public ValidationResultCollection(IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> list) : base(list.ToList())
		{
		}
	}
}
