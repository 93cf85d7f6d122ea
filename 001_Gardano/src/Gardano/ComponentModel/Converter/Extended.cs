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
			// Properties are looked up on the source type and written to the new object, so the
			// target must expose matching property names.
			foreach (PropertyDescriptor descriptor in descriptor1.GetProperties())
			{
				// pomijanie właściwości tylko do odczytu
				if (descriptor.IsReadOnly)
					continue;

				descriptor.SetValue(i, descriptor.GetValue(instance));
			}
			return i;
		}
	}
}
