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
    }
}
