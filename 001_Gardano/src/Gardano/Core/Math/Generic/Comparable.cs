/*
 * Generic counterpart of the range test, taking IComparable<T> values so comparisons stay typed;
 * an empty array is never in range.
 */
using System;
using System.Linq;

namespace Gardano.Core.Math.Generic
{
    public static class Comparable<T> where T : IComparable<T>
    {
        public static Boolean Between( Boolean inclusive, T test, params T[] array )
        {
            var _list = array.ToList();
            _list.Sort();

            if( _list.Count == 0 )
                return false;

            T _leftBasic = _list.First();
            T _rightBasic = _list.Last();

            var _left = test.CompareTo( _leftBasic );
            var _right = test.CompareTo( _rightBasic );

            if( inclusive )
            {
                if( _left == 0 || _right == 0 )
                    return true;
            }

            // For test 3 and array 3, 7 this fails, so only the inclusive branch returns true.
            if( _left >= 1 && _right <= -1 )
                return true;

            return false;
        }
    }
}
