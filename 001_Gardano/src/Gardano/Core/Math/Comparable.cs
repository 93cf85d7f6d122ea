/*
 * Tests whether a value lies between the smallest and largest of a set of comparables, endpoints
 * counting only when inclusive.
 */
using System;
using System.Linq;

namespace Gardano.Core.Math
{
    public static class Comparable
    {
        public static Boolean Between( Boolean inclusive, IComparable test , params IComparable[] array )
        {
            var _list = array.ToList();
            _list.Sort();

            if( _list.Count == 0 )
                return false;

            IComparable _leftBasic = _list.First();
            IComparable _rightBasic = _list.Last();

            var _left = test.CompareTo( _leftBasic );
            var _right = test.CompareTo( _rightBasic );

            if( inclusive )
            {
                if( _left == 0 || _right == 0 )
                    return true;
            }

            // Strictly inside: test 5 with array 9, 1 sorts to ends 1 and 9, giving true.
            if( _left >= 1 && _right <= -1 )
                return true;

            return false;
        }
    }
}
