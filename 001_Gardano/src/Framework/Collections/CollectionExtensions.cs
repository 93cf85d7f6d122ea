using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Framework.Collections.Extensions;

namespace Framework.Collections
{
	public static class CollectionExtensions
	{
		/// <summary>
		/// Zwraca tablicę obiektów w kolejności losowej.
		/// </summary>
		/// <typeparam name="T">Typ elementu</typeparam>
		/// <param name="enumerable">Kolekcja obiektów implementujący interfejs IEnumerable/param>
		public static IEnumerable<T> Randomize<T>(this IEnumerable<T> enumerable)
		{
			// A null or empty source yields a new empty collection rather than null, so callers
			// can enumerate the result without checking.
			if (enumerable == null || enumerable.Count() == 0)
				return new Collection<T>();

			return IEnumerable.Randomize<T>(enumerable);
		}
	}
}
