/*
 * Expands a Range<int> into the integers from Minimum to Maximum inclusive, spaced by Step.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.Data.Extensions
{
    /// <summary>
    /// Static class containing extension methods for <see cref="Range{int}"/>
    /// </summary>
    public static class RangeExtensions
    {
        /// <summary>
        /// Gets an sequenz of integer values based on a <see cref="Range{int}"/> with an arbitrary step-size
        /// </summary>
        /// <param name="range"> <see cref="Range{int}"/>, containing an arbitrary step-size</param>
        /// <returns> Returns an sequenz of integer values based on a <see cref="Range{int}"/> with an arbitrary step-size</returns>
        public static IEnumerable<int> GetSequenz( this Range<int> range )
        {
            // A step of 1 returns a lazy Enumerable.Range; any other step builds a List eagerly.
            if ( range.Step == 1 )
            {
                // The count is Maximum - Minimum + 1. Example: 2..5 gives 4 values: 2, 3, 4, 5. If
                // Maximum is exactly Minimum - 1 the result is empty; if it is lower still the
                // count is negative and Enumerable.Range throws ArgumentOutOfRangeException.
                return Enumerable.Range( range.Minimum, ( range.Maximum - range.Minimum ) + 1 );
            }
            else
            {
                var collection = new List<int>();
                // Maximum is included only when the step lands on it. Example: 0..10 with step 3
                // gives 0, 3, 6, 9. When Maximum is below Minimum the list is empty.
                for ( int i = range.Minimum; i <= range.Maximum; i += range.Step )
                {
                    collection.Add( i );
                }

                return collection;
            }
        }
    }
}
