/*
 * Keeps an ordered, serializable list of Point values. The constructors copy points from a list or
 * any sequence. Equals compares two collections position by position, and Size hands the whole
 * collection to Points.Size. The nested Comparer orders points by Alfa after shifting both by a
 * fixed offset.
 */
namespace Gardano.Collections.Specialized {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;

	[Serializable]
	public class PointCollection : Collection<Point> {
		public PointCollection() {
		}

		public PointCollection(IList<Point> list) {
			if (list == null) {
				throw new ArgumentNullException("list");
			}

			foreach (Point point in list) {
				Add(point);
			}
		}

		/// <summary>
		/// The sequence is materialised with ToList before the list constructor runs, so a null
		/// argument fails inside ToList and not at this class's own null check.
		/// </summary>
		public PointCollection(IEnumerable<Point> list) : this(list.ToList()) {
		}

		/// <summary>
		/// The size of the bounding box of the points.
		/// </summary>
		public Size Size() {
			return Points.Size(this);
		}

		public class Comparer : IComparer<Point> {
			private readonly int _x;
			private readonly int _y;

			#region Constructor

			static Comparer() {
			}

			/// <summary>
			/// With the parameterless constructor both offsets stay 0, so points are compared
			/// unshifted.
			/// </summary>
			public Comparer() {
			}

			public Comparer(int x, int y) {
				_x = x;
				_y = y;
			}

			#endregion

			public int X {
				get {
					return _x;
				}
			}

			public int Y {
				get {
					return _y;
				}
			}

			/// <summary>
			/// Ties in Alfa fall back to the shifted X and then the shifted Y. The result is 0 only
			/// when both shifted points have equal coordinates.
			/// </summary>
			public int Compare(Point currentPointA, Point currentPointB) {
				Point pointA = new Point(currentPointA.X + X, currentPointA.Y + Y);
				Point pointB = new Point(currentPointB.X + X, currentPointB.Y + Y);
				decimal alphaA = pointA.Alfa();
				decimal alphaB = pointB.Alfa();
				
				// A < B
				if (alphaA < alphaB) {
					return -1;
				}
				
				// A > B
				if (alphaA > alphaB) {
					return 1;
				}
				
				if (pointA.X < pointB.X) {
					return -1;
				}

				if (pointA.X > pointB.X) {
					return 1;
				}

				if (pointA.Y < pointB.Y) {
					return -1;
				}

				if (pointA.Y > pointB.Y) {
					return 1;
				}

				return 0;
			}
		}

		/// <summary>
		/// The check is order-sensitive, so the same points in a different order give false. A null
		/// argument throws rather than returning false.
		/// </summary>
		public bool Equals(PointCollection list) {
			if (list == null) {
				throw new ArgumentNullException("list");
			}

			if (list.Count != Count) {
				return false;
			}

			for (int i = 0; i < Count; i++) {
				Point point = list[i];
				Point currentPoint = this[i];

				if (point.Equals(currentPoint) == false) {
					return false;
				}
			}

			return true;
		}

		public override string ToString() {
			// Prints one point per line, using each Point's own ToString.
			return string.Join(Environment.NewLine, this);	
		}
	}
}
