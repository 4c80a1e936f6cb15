/*
 * Copies a sequence of strings into a new non-generic StringCollection, and returns an empty one
 * rather than failing when there is nothing to copy.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace BRAMETRA.Data.Extensions
{
    public static class IEnumerableOfStringExtensions
    {
        public static StringCollection ToStringCollection( this IEnumerable<string> enumerableOfString )
        {
            // The guard returns a fresh, empty StringCollection instead of going on to ToArray and
            // AddRange.
            if ( enumerableOfString.IsNullOrEmpty() )
            {
                return new StringCollection();
            }

            var collection = new StringCollection();
            // ToArray runs the sequence once and AddRange copies the items in order. Later changes
            // to the source don't reach the returned collection.
            collection.AddRange( enumerableOfString.ToArray() );
            return collection;
        }
    }
}
