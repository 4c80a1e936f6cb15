/*
 * Copies a StringCollection into a new generic List<string>, and returns an empty list for null or
 * empty input.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace BRAMETRA.Data.Extensions
{
    public static class StringCollectionExtension
    {
        public static List<string> ToListOfString( this StringCollection collection )
        {
            // A null collection is checked explicitly, so callers get an empty list instead of an
            // exception.
            if ( collection == null || collection.Count == 0 )
            {
                return new List<string>();
            }

            // Cast<string> is needed because StringCollection only implements the non-generic
            // IEnumerable. The new list is independent of the collection.
            return collection.Cast<string>().ToList();
        }
    }
}
