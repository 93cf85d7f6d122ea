using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using Framework.Models;
using Framework.Linq;

namespace Framework.Core
{
	/// <summary>
	/// Waliduje właściwości klasowe(Class) lub własne(Class.Model)
	/// </summary>
	public static class ValidateCore
	{
		/// <summary>
		/// The objects being validated on this thread, outermost first; one met again further down
		/// (a child that refers back to its parent) is not validated a second time.
		/// </summary>
		[ThreadStatic]
		private static List<object> _path;

		/// <summary>
		/// Waliduje właściwość w obiekcie
		/// </summary>
		public static ErrorModel Validate(object instance, string column)
		{
			// Runs the full object validation, then returns the first error naming the column, or
			// null.
			return Validate(instance).FirstOrDefault(error =>
				error.Members.Any(member => column == member));
		}

		/// <summary>
		/// Waliduje całą właściwość w obiekcie
		/// </summary>
		public static ErrorModelCollection Validate(object instance)
		{
			var path = _path ?? (_path = new List<object>());
			if (path.Any(match => ReferenceEquals(match, instance)))
				return new ErrorModelCollection();

			path.Add(instance);
			try
			{
				var results = new Collection<ValidationResult>();
				// validateAllProperties also applies attributes other than Required to the top-level
				// object.
				Validator.TryValidateObject(instance, new ValidationContext(instance, null, null), results, validateAllProperties: true);

				var errors = new ErrorModelCollection();
				foreach (var item in results.OfType<ValidationResult>())
				{
					var model = new ErrorModel()
					{
						Message = item.ErrorMessage
					};

					if (item.MemberNames != null)
						model.Members = item.MemberNames.ToArray();

					errors.Add(model);
				}

				// waliduje Property (string to nie IEnumerable)
				foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(instance))
				{
					var _value = descriptor.GetValue(instance);
					if (_value != null)
					{
						// Strings and primitives have non-Object type codes and are not descended
						// into.
						var type = Type.GetTypeCode(_value.GetType());
						// [String/Primitive]
						if (type == TypeCode.Object)
						{
							// [List<>/Class]
							var _enumerable = _value as IEnumerable;
							// Collections are validated element by element, null elements skipped;
							// ElementAt and Count re-enumerate the sequence on each pass.
							if (_enumerable is IEnumerable)
							{
								IEnumerable<object> inners = _enumerable.Cast<object>();
								for (int index = 0; index < inners.Count(); index++)
								{
									var inner = inners.ElementAt(index);
									if (inner == null)
										continue;
									errors.AddRange(Validate(inner));
								}
							}
							// [Extended]
							else if (_value != null)
								errors.AddRange(Validate(_value));
						}
					}
				}
				return errors;
			}
			finally
			{
				path.RemoveAt(path.Count - 1);
			}
		}
	}
}
