using System;

namespace Gardano.ComponentModel.ModelBinder
{
	/// <summary>
	/// Typ używany dla mapowania tabel DataReader
	/// </summary>
	public class DatareaderColumnBinderAttribute : Attribute, BaseColumnBinderAttribute<string>
	{
		// Przechowuje nazwę indeksu
		private string index = string.Empty;

		/// <summary>
		/// Index keeps its initial empty string when this constructor is used.
		/// </summary>
		public DatareaderColumnBinderAttribute()
		{
		}

		/// <summary>
		/// Index is the column name matched against IDataReader.GetName.
		/// </summary>
		public DatareaderColumnBinderAttribute(string index)
		{
			this.Index = index;
		}

		#region Properties

		/// <summary>
		/// Pobiera lub ustawia indeks
		/// </summary>
		public string Index
		{
			get { return index; }
			set { index = value; }
		}

		#endregion
	}
}
