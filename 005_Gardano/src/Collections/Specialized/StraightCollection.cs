/*
 * Serializable ordered list of Straight items.
 */
namespace Gardano.Collections.Specialized {
    using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	[Serializable]
    public class StraightCollection : Collection<Straight> {
        public StraightCollection() {
        }

		/// <summary>
		/// Wraps the given list instead of copying it, so changes made through either one are
		/// visible in both.
		/// </summary>
		public StraightCollection(IList<Straight> list) : base(list) {
        }
    }
}
