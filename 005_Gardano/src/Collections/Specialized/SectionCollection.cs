/*
 * Serializable ordered list of Section items.
 */
namespace Gardano.Collections.Specialized {
    using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	[Serializable]
	public class SectionCollection : Collection<Section> {
        public SectionCollection() {
        }

		/// <summary>
		/// Wraps the given list instead of copying it, so changes made through either one show in
		/// both.
		/// </summary>
		public SectionCollection(IList<Section> list) : base(list) {
        }
    }
}
