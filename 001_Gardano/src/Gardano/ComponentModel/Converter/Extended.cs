using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Gardano.ComponentModel.DataAnnotations.Helper;

namespace Gardano.ComponentModel.Converter
{
	/// <summary>
	/// Obsługa rzutowań
	/// </summary>
	public static class Extended
	{
		/// <summary>
		/// Rzutuje obiekt nadrzędny do zagnieżdżonego obiektu podrzędnego
		/// </summary>
		/// <param name="type">Typ odniesienia</param>
		public static object Cast(this object instance, Type type)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			// sprawdzenie konsystencji
			int count = instance.GetType().GetNestedTypes().Count(match => match.Equals(type));
			if (count != 1)
				throw new InvalidCastException();

			// wyznaczanie udostępnionych obiektów publicznych
			var source = TypeDescriptorHelper.Get(instance.GetType());

			// kopiowanie obiektów
			var result = Activator.CreateInstance(type);
			// Each value is read through the source type's property and written through the
			// target type's property of the same name; one the target lacks is skipped.
			var targets = TypeDescriptorHelper.Get(type).GetProperties();
			foreach (PropertyDescriptor descriptor in source.GetProperties())
			{
				// pomijanie właściwości tylko do odczytu
				var target = targets.Find(descriptor.Name, false);
				if (target == null || target.IsReadOnly)
					continue;

				target.SetValue(result, descriptor.GetValue(instance));
			}
			return result;
		}
	}
}
