/*
 * Holds a private copy of a set of lines and finds where they meet other lines.
 * MultiRootOfEquation pairs each stored line with each given line through RootOfEquation and skips
 * pairs that return null. It keeps one copy of each point, by Point.Equals, in the order found.
 * The single-line overload wraps its argument in a collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardano.Collections.Specialized;

namespace Gardano
{
    [Serializable]
    public class Straights
    {
        public Straights()
            : this(new StraightCollection())
        {
        }

        private readonly ICollection<Straight> _straights = new StraightCollection();

        public Straights(ICollection<Straight> straights)
        {
            if (straights == null) { throw new ArgumentNullException("straights"); }

            foreach (var straight in straights)
            {
                _straights.Add(straight);
            }
        }

        /// <summary>
        /// Returns a new array on each call, so edits to it leave the stored lines unchanged.
        /// </summary>
        public Straight[] Straight { get { return _straights.ToArray(); } }

        public Point[] MultiRootOfEquation(Straight straight)
        {
            var straights = new StraightCollection(){ straight };

            return MultiRootOfEquation(straights);
        }

        public Point[] MultiRootOfEquation(ICollection<Straight> straights)
        {
            if (straights == null) { throw new ArgumentNullException("straights"); }

            var roots = new PointCollection();

            foreach (var straightA in _straights)
            {
                foreach (var straightB in straights)
                {
                    var root = straightA.RootOfEquation(straightB);
                    if (root != null && roots.Count(action => action.Equals(root.Value)) == 0)
                    {
                        roots.Add(root.Value);
                    }
                }
            }

            return roots.ToArray();
        }
    }
}
