using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.Data.Extensions
{
    public static class IEnumerableExtensions
    {
        public static bool IsNullOrEmpty<T>( this IEnumerable<T> enumerable )
        {
            return enumerable == null || !enumerable.Any();
        }

        public static bool IsEmpty<T>( this IEnumerable<T> enumerable )
        {
            return !enumerable.Any();
        }

        /// <summary>
        /// True when both hold the same items as often each, in any order.
        /// </summary>
        public static bool ContainsSameContent<T>( this IEnumerable<T> enumerable, IEnumerable<T> other )
        {
            return enumerable.Count() == other.Count()
                && enumerable.GroupBy( x => x ).All( g => other.Count( y => Equals( y, g.Key ) ) == g.Count() );
        }
    }
}
