/*
 * Pairs an IntegerBetween for width with one for height. Both are fixed at construction and can
 * only be read afterwards.
 */
using System;

namespace Gardano
{
    [Serializable]
    public struct SizeBetween
    {
        private IntegerBetween _w;
        private IntegerBetween _h;

        public SizeBetween(IntegerBetween width, IntegerBetween height)
        {
            _w = width;
            _h = height;
        }

        public IntegerBetween Width { get { return _w; } }
        public IntegerBetween Height { get { return _h; } }
    }
}
