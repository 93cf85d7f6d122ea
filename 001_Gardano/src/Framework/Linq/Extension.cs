/*
 * Adds every item of a sequence to any collection, one Add call each, in enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Framework.Linq
{
    public static class Extension
    {
        public static void AddRange<T>( this ICollection<T> list, IEnumerable<T> values )
        {
            // Either null throws before anything is added.
            if( list == null || values == null )
            {
                throw new ArgumentNullException();
            }

            foreach( T _value in values )
            {
                list.Add( _value );
            }
        }
    }
}
