namespace Gardano {
	using System;
	using System.Linq;

	/// <summary>
	/// Математическая функция x &lt;= X &lt;= Y.
	/// </summary>
	public class Between : IComparable<IComparable> {
		private IComparable[] _values;

		/// <summary>
		/// An empty array is rejected here because Min and Max would throw on it later.
		/// </summary>
		public Between(params IComparable[] values) {
			if (values == null || values.Length == 0) {
				throw new ArgumentNullException("values");
			}

			_values = values;
		}

		/// <summary>
		/// Сравнивает значение с диапазоном от наименьшего до наибольшего из заданных значений.
		/// </summary>
		/// <param name="value">Проверяемое значение.</param>
		/// <returns>-1, если значение меньше диапазона; 1, если больше; иначе 0.</returns>
		public int CompareTo(IComparable value) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}

			int compareToValue = value.CompareTo(_values.Min());

			if (compareToValue < 0) {
				return -1;
			}

			compareToValue = value.CompareTo(_values.Max());
			
			if (compareToValue > 0) {
				return 1;
			}

			return 0;
		}
	}
}
