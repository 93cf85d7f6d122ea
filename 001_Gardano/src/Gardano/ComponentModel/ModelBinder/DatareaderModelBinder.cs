using System;
using System.Collections;
using System.Data;
using Gardano.ComponentModel.DataAnnotations.Helper;
using Gardano.Resources;

namespace Gardano.ComponentModel.ModelBinder
{
	/// <summary>
	/// Model odwzorowania serializacji tabel obiektu DataReader
	/// </summary>
	public class DatareaderModelBinder : BaseModelBinder<string>
	{
		public DatareaderModelBinder(Type type) : base(type)
		{
		}

		/// <summary>
		/// Wykonuje odwzorowanie deserializacji obiektów
		/// </summary>
		public object[] Deserialize(IDataReader reader)
		{
			var list = new ArrayList();

			// Creates one new model instance per row.
			while (reader.Read())
			{
				var instance = Activator.CreateInstance(Type);

				// czytaj tylko te pozycje, które są obecne
				for (int i = 0; i < reader.FieldCount; i++)
				{
					var column = reader.GetName(i);
					var value = reader.GetValue(i);
					// DBNull becomes null, so non-nullable value-type properties may fail to take
					// a null.
					value = value is DBNull ? null : value;

					// Ustawiane tylko używane, dostępne kolumny.
					if (dictionary.ContainsKey(column))
						dictionary[column].SetValue(instance, value);
				}
				list.Add(instance);
			}
			return list.ToArray();
		}
	}
}
