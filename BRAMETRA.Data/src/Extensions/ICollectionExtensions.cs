/*
 * Appends every item of any sequence to an existing ICollection by walking the source by index and
 * calling Add on the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.Data.Extensions
{
    /// <summary>
    /// A static class, containing extension methods for the <see cref="ICollection{T}"/>-interface.
    /// </summary>
    public static class ICollectionExtensions
    {
        /// <summary>
        /// Adds the objects of a collection of <see cref="IEnumerable{T}"/> to an <see cref="ICollection{T}"/> 
        /// that implements the <see cref="IEnumerable{T}"/> interface and in which objects can be added.
        /// </summary>
        /// <typeparam name="T"> Type of the objects of the <see cref="ICollection{T}"/> and the <paramref name="collection"/></typeparam>
        /// <param name="col">This <see cref="ICollection{T}"/> to which the objects of the <paramref name="collection"/> will be added</param>
        /// <param name="collection"> Arbitrary collection of <see cref="IEnumerable{T}"/> whose objects should be added to <paramref name="col"/></param>
        /// <exception cref="ArgumentNullException"> Thrown when the <paramref name="collection"/> is <see langword="null"/></exception>
        public static void AddRange<T>( this ICollection<T> col, IEnumerable<T> collection )
        {
            // Only the source is checked. A null target fails on the first Add, so a null target
            // with an empty source returns without any error.
            if ( collection == null )
            {
                throw new ArgumentNullException( "collection", "Collection can not be null." );
            }


            // Count() is evaluated again before every pass, and ElementAt(i) fetches item i. For
            // list sources these are indexed lookups; for other sequences each call enumerates the
            // source from its start, so a lazy query is re-run each time.
            for ( int i = 0; i < collection.Count(); i++ )
            {
                col.Add( collection.ElementAt( i ) );
            }
        }

        /// <summary>
        /// Removes <paramref name="count"/> items of the list, starting at <paramref name="index"/>.
        /// </summary>
        public static void RemoveRange<T>( this IList<T> list, int index, int count )
        {
            for ( int i = 0; i < count; i++ )
            {
                list.RemoveAt( index );
            }
        }
    }
}
