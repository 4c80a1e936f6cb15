/*
 * Parses and writes lists in the form "@(a, b, c)". ToList strips the "@(" and ")" markers, splits
 * on commas and converts each trimmed item to T. ToOfmlList joins items back with ", " inside the
 * same markers. ToEnumerable returns that same fully built list.
 */
using System;
using System.Collections.Generic;

namespace BRAMETRA.Data.Ofml
{
    public static class OfmlList
    {
        private const string _OfmlListStart = "@(";
        private const string _OfmlListEnd = ")";
        private const string _PropertySplitter = ",";

        public static bool IsOfmlList(string list)
        {
            // The text must not be null. "@()" counts as a list, and the markers are matched
            // exactly, so "@ (1)" does not.
            return list.StartsWith(_OfmlListStart) && list.EndsWith(_OfmlListEnd);
        }

        /// <summary>
        /// Converts a string to a typed IEnumerable.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The string.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">String is not a valid Ofml list.</exception>
        public static IEnumerable<T> ToEnumerable<T>(string list)
        {
            return ToList<T>(list);
        }

        /// <summary>
        /// Converts a string to a list of the specified type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">String is not a valid Ofml list.</exception>
        public static List<T> ToList<T>(string list)
        {
            if (!IsOfmlList(list))
            {
                throw new ArgumentException("String is not a valid Ofml list.", nameof(list));
            }

            var innerList = list.Substring(_OfmlListStart.Length, list.Length - _OfmlListStart.Length - _OfmlListEnd.Length);
            // For "@(1, 2, 3)" the inner text is "1, 2, 3", which splits into "1", " 2" and " 3";
            // for "@()" the split yields one empty item.
            var array = innerList.Split(_PropertySplitter.ToCharArray());

            var result = new List<T>();

            foreach (var item in array)
            {
                // Convert.ChangeType parses with the current culture, so an item that does not fit
                // T, such as "x" for int, throws rather than being skipped.
                result.Add((T)Convert.ChangeType(item.Trim(), typeof(T)));
            }

            return result;
        }

        /// <summary>
        /// Converts a IEnumerable to a ofml list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable">The IEnumerable.</param>
        /// <returns></returns>
        public static string ToOfmlList<T>(IEnumerable<T> enumerable)
        {
            // Items are formatted with their ToString, so [1, 2, 3] gives "@(1, 2, 3)" and an
            // empty sequence gives "@()".
            var value = string.Join(", ", enumerable);
            return $"{_OfmlListStart}{value}{_OfmlListEnd}";
        }
    }
}
