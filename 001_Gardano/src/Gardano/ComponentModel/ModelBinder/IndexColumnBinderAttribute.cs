using System;

namespace Gardano.ComponentModel.ModelBinder
{
	/// <summary>
	/// Używana dla mapowania obiektów klasy, w wywołaniu IndexModelBinder
	/// </summary>
	public class IndexColumnBinderAttribute : Attribute, BaseColumnBinderAttribute<object>
	{
		private object index;

		/// <summary>
		/// Index remains null with this constructor.
		/// </summary>
		public IndexColumnBinderAttribute()
		{
		}

		public IndexColumnBinderAttribute(object index)
		{
			// A null index is rejected here.
			if (index == null) 
				throw new ArgumentNullException("index");

			this.index = index;
		}

		#region Properties
		/// <summary>
		/// Pobiera indeks odwzorowanej właściwości
		/// </summary>
		public object Index
		{
			get { return index; }
		}

		#endregion
	}
}
