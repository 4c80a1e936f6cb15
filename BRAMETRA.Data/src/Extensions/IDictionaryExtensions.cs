/*
 * Renames a dictionary key by moving its value from the old key to the new one. Both keys are
 * checked before anything changes, so a failed call leaves the dictionary as it was.
 */
using System;
using System.Collections.Generic;

namespace BRAMETRA.Data.Extensions
{
    public static class IDictionaryExtensions
    {
        /// <summary>
        /// Renames a key in the <see cref="IDictionary{TKey, TValue}"/>.
        /// </summary>
        /// <typeparam name="TKey"> The type of the key in the <see cref="IDictionary{TKey, TValue}"/></typeparam>
        /// <typeparam name="TValue"> The type of the value in the <see cref="IDictionary{TKey, TValue}"/></typeparam>
        /// <param name="dictionary"> This <see cref="IDictionary{TKey, TValue}"/>, in which the key should be renamed</param>
        /// <param name="oldKey"> The old key which should be renamed</param>
        /// <param name="newKey"> The new key the old one should be renamed to</param>
        /// <exception cref="KeyNotFoundException">Thrown when the <paramref name="oldKey"/> is not found in the <paramref name="dictionary"/></exception>
        /// <exception cref="ArgumentException">Thrown when the <paramref name="newKey"/> already exists</exception>
        public static void RenameKey<TKey, TValue>( this IDictionary<TKey, TValue> dictionary, TKey oldKey, TKey newKey )
        {
            // A missing old key throws before any change. A null dictionary fails here with a
            // NullReferenceException, because the extension call does not check it.
            if ( !dictionary.ContainsKey( oldKey ) )
            {
                throw new KeyNotFoundException( "OldKey not found in collection." );
            }

            // This also rejects renaming a key to itself: with oldKey equal to newKey,
            // ContainsKey(newKey) is true, so an ArgumentException is thrown.
            if ( dictionary.ContainsKey( newKey ) )
            {
                throw new ArgumentException( "An element with the same key already exists in the System.Collections.Generic.IDictionary.", "newKey" );
            }

            // The value is read before the removal, because it can't be fetched once the old key
            // is gone. The indexer then adds the new key, which the earlier check proved absent,
            // so no existing entry is overwritten.
            TValue value = dictionary[oldKey];
            dictionary.Remove( oldKey );
            dictionary[newKey] = value;
        }
    }
}
