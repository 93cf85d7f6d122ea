/*
 * Holds immutable left, top, right and bottom distances. Empty and default are both all zero.
 * ThicknessCollection adds nothing to Collection<Thickness>.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano
{
    public struct Thickness
    {
        static Thickness()
        {
        }

        public static Thickness Empty { get { return new Thickness(); } }

        private readonly long _l;
        private readonly long _t;
        private readonly long _r;
        private readonly long _b;

        /// <summary>
        /// Equals is not overridden, so both operators use ValueType.Equals, which compares the
        /// four fields.
        /// </summary>
        public static bool operator ==(Thickness a, Thickness b)
        {
            return a.Equals(b);
        }
        public static bool operator !=(Thickness a, Thickness b)
        {
            return !a.Equals(b);
        }

        /// <summary>
        /// The arguments run left, top, right, bottom.
        /// </summary>
        public Thickness(long left, long top, long right, long bottom)
        {
            _l = left;
            _t = top;
            _r = right;
            _b = bottom;
        }

        public long Left { get { return _l; } }
        public long Right { get { return _r; } }
        public long Top { get { return _t; } }
        public long Bottom { get { return _b; } }
    }

    public class ThicknessCollection : Collection<Thickness>
    {
        public ThicknessCollection()
        {
        }
    }
}
