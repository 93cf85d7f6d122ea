/*
 * Keeps its own list of sections. The constructor copies each item of the given collection in
 * order, and the Section property returns a new array on each call. Later changes to the input
 * collection or to a returned array therefore leave the stored list as it was.
 */
using System;
using System.Linq;
using Gardano.Collections.Specialized;
using System.Collections.Generic;

namespace Gardano
{
    [Serializable]
    public class Sections
    {
        public Sections()
            : this(new SectionCollection())
        {
        }

        private readonly ICollection<Section> _sections = new SectionCollection();

        public Sections(ICollection<Section> sections)
        {
            if (sections == null)
            {
                throw new ArgumentNullException("sections");
            }

            foreach (var section in sections)
            {
                _sections.Add(section);
            }
        }

        public Section[] Section { get { return _sections.ToArray(); } }
    }
}
