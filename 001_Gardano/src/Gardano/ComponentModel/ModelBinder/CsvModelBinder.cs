using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Gardano.ComponentModel.DataAnnotations.Helper;
using Gardano.Resources;

namespace Gardano.ComponentModel.ModelBinder
{
	/// <summary>
	/// Model odwzorowania serializacji obiektów w postaci tekstowej wartości oddzielonych średnikiem (CSV)
	/// </summary>
	public class CsvModelBinder : BaseModelBinder<int>
	{
		// Przechowuje aktualny separator w odwzorowaniu serializacji
		private char separator = ';';

		public CsvModelBinder(Type type) : base(type)
		{
		}

		#region Properties

		/// <summary>
		/// Pobiera lub ustawia separator w odwzorowaniu serializacji
		/// </summary>
		public char Separator
		{
			get { return separator; }
			set { separator = value; }
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Wykonuje odwzorowanie deserializacji obiektów
		/// </summary>
		public object[] Deserialize(System.IO.StringReader reader)
		{
			// Each input line becomes one new instance of Type.
			var list = new ArrayList();

			while (true)
			{
				var line = reader.ReadLine();
				if (line == null)
					break;

				// Any conversion failure is wrapped with the offending line, so one bad line stops
				// the whole read.
				try
				{
					// all columns
					var columns = line.Split(new[] { Separator });
					var instance = Activator.CreateInstance(Type);

					for (int i = 0; i < columns.Length; i++)
					{
						// Columns that have no mapped property are ignored.
						if (!dictionary.ContainsKey(i))
							continue;

						// set the column
						var field = columns[i];
						// An empty field leaves the property at its default value.
						if (String.IsNullOrEmpty(field))
							continue;

						// set one: column
						Type type = Nullable.GetUnderlyingType(dictionary[i].PropertyType) ?? dictionary[i].PropertyType;
						dictionary[i].SetValue(instance, TypeDescriptor.GetConverter(type).ConvertFrom(field));
					}
					list.Add(instance);
				}
				catch (Exception exception)
				{
					string format = String.Format(Text.CsvLineFailed, line);
					throw new ApplicationException(format, exception);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Wykonuje odwzorowanie serializacji obiektów
		/// </summary>
		public string Serialize(IEnumerable list)
		{
			var result = new StringBuilder();
			if (list != null)
			{
				// The row width is the highest mapped index plus one; gaps become empty fields.
				// With no mapped properties, Max throws.
				int count = 1 + dictionary.Max(item => item.Key);
				foreach (object instance in list)
				{
					var objects = new string[count];
					foreach (var item in dictionary)
					{
						// A null value is written as an empty string, which Deserialize reads back
						// as the default value.
						objects[item.Key] = Convert.ToString(item.Value.GetValue(instance));
					}
					result.AppendLine(String.Join(Separator.ToString(), objects));
				}
			}
			return result.ToString();
		}
		#endregion
	}

	#region Helper Class

	/// <summary>
	/// Kreator modelu, wykorzystujący odwzorowanie serializacji obiektów w postaci tekstowej wartości oddzielonych średnikiem (CSV)
	/// </summary>
	public static class CsvModelBinderHelper
	{
		/// <summary>
		/// Wykonuje odwzorowanie deserializacji obiektów używając domyślnego separatora.
		/// </summary>
		public static IEnumerable<T> Deserialize<T>(System.IO.Stream input)
		{
			return Deserialize<T>(input, ';');
		}

		/// <summary>
		/// Wykonuje odwzorowanie deserializacji obiektów
		/// </summary>
		public static IEnumerable<T> Deserialize<T>(System.IO.Stream input, char separator)
		{
			// The stream is decoded as UTF-16 (Encoding.Unicode), not as UTF-8.
			using (var reader = new System.IO.StreamReader(input, Encoding.Unicode))
			{
				var binder = new CsvModelBinder(typeof(T)) { Separator = separator };
				var result = binder.Deserialize(new System.IO.StringReader(reader.ReadToEnd()));
				// The whole stream is parsed before returning, so the StreamReader can be disposed
				// here and the result stays valid.
				return result.Cast<T>();
			}
		}
	}

	#endregion
}
