namespace Gardano {
	using System;

	/// <summary>
	/// Различные математические вспомогательные функции.
	/// </summary>
	public class Math {
		static Math() {
		}

		#region НОД

		/// <summary>
		/// Наибольший общий делитель (НОД) для двух сторон.
		/// </summary>
		/// <param name="a">Первая сторона.</param>
		/// <param name="b">Вторая сторона.</param>
		/// <returns>Наибольший общий делитель.</returns>
		public static long NWD(long a, long b) {
			long remainder;

			while (b != 0) {
				remainder = a % b;
				a = b;
				b = remainder;
			}

			return a;
		}

		/// <summary>
		/// Наибольший общий делитель (НОД) для трёх сторон.
		/// </summary>
		/// <param name="a">Первая сторона.</param>
		/// <param name="b">Вторая сторона.</param>
		/// <param name="c">Третья сторона.</param>
		/// <returns>Наибольший общий делитель.</returns>
		public static long NWD(long a, long b, long c) {
			return NWD(NWD(a, b), c);
		}

		#endregion

		#region Округление до целого

		/// <summary>
		/// Округлить дробное число до целого в сторону от нуля.
		/// Например, 9,2 = 10, -9,2 = -10.
		/// </summary>
		/// <param name="value">Дробное число.</param>
		/// <returns>Целое число.</returns>
		public static long ToInteger(decimal value) {
			// Convert.ToInt64 throws OverflowException when the rounded value lies outside the
			// long range.
			return (Convert.ToInt64(value < 0 ? decimal.Floor(value) : decimal.Ceiling(value)));
		}

		#endregion

		#region Degree (градус)

		/// <summary>
		/// Векторное произведение точек.
		/// </summary>
		/// <returns>Если значение меньше нуля, точки нужно поменять местами.</returns>
		public static decimal Degree(Point pointA, Point pointB) {
			// The sign gives the turn direction from A to B: (1,0) and (0,1) give 1, swapping them
			// gives -1.
			return ((pointA.X * pointB.Y) - (pointB.X * pointA.Y));
		}

		#endregion
	}
}
