/*
 * Shuffles a sequence lazily. A Fisher–Yates pass permutes an index array under a lock on the one
 * shared Random, then the elements are yielded by those indices. Because this is an iterator, each
 * enumeration reshuffles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Framework.Collections.Extensions;

namespace Framework.Collections.Extensions
{
	internal static class IEnumerable
	{
		private static readonly Random _random = new Random();

		/// <summary>
		/// Zwraca tablicę obiektów w kolejności losowej.
		/// </summary>
		/// <typeparam name="T">Typ elementu tabeli</typeparam>
		/// <param name="enumerable">Obiekt implementujący interfejs IEnumerable</param>
		internal static IEnumerable<T> Randomize<T>(IEnumerable<T> enumerable)
		{
			int[] _items = new int[enumerable.Count()];

			for (int i = 0; i < _items.Length; i++)
				_items[i] = i;

			lock (_random)
			{
				for (int i = 0; i < (_items.Length - 1); i++)
				{
					// Next excludes its upper bound, so swap lies in i..Length-1; with 3 items,
					// i=0 picks from 0–2 and i=1 from 1–2.
					int swap = _random.Next(i, _items.Length);
					int tmp = _items[swap];
					_items[swap] = _items[i];
					_items[i] = tmp;
				}
			}

			for (int i = 0; i < _items.Length; i++)
				yield return enumerable.ElementAt(_items[i]);
		}
	}
}
