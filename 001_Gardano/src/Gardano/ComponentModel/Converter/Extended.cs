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
			var descriptor1 = TypeDescriptorHelper.Get(instance.GetType());

			// kopiowanie obiektów
			var i = Activator.CreateInstance(type);
			// Each value is read through the source type's property and written through the
			// target type's property of the same name; one the target lacks is skipped.
			var descriptor2 = TypeDescriptorHelper.Get(type).GetProperties();
			foreach (PropertyDescriptor descriptor in descriptor1.GetProperties())
			{
				// pomijanie właściwości tylko do odczytu
				var target = descriptor2.Find(descriptor.Name, false);
				if (target == null || target.IsReadOnly)
					continue;

				target.SetValue(i, descriptor.GetValue(instance));
			}
			return i;
		}
	}
}
