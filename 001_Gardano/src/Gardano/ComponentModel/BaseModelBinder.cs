using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using Gardano.ComponentModel.DataAnnotations.Helper;

namespace Gardano.ComponentModel
{
	/// <summary>
	/// Klasa ModelBinder bazowy
	/// </summary>
	/// <typeparam name="Key">Typ indeksu</typeparam>
	public abstract class BaseModelBinder<Key>
	{
		// Przechowuje typ stworzonego modelu
		private readonly Type type;

		// Przechowuje słownik indeksów ustawianych właściwości
		protected readonly Dictionary<Key, PropertyDescriptor> dictionary = new Dictionary<Key, PropertyDescriptor>();

		// Konstruktor
		public BaseModelBinder(Type type)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			this.type = type;
			// Indexes every property that carries a column binder attribute of the matching key
			// type.
			foreach (PropertyDescriptor descriptor in TypeDescriptorHelper.Get(type).GetProperties())
			{
				foreach (var attribute in descriptor.Attributes)
				{
					// Two properties with the same index make Dictionary.Add throw, so indexes
					// must be unique per model.
					var binder = attribute as BaseColumnBinderAttribute<Key>;
					if (binder != null)
						dictionary.Add(binder.Index, descriptor);
				}
			}
		}

		#region Properties
		/// <summary>
		/// Zwraca typ klasy odwzorowanego modelu
		/// </summary>
		public Type Type
		{
			get { return type; }
		}

		#endregion
	}
}
