/*
 * Enum helpers for splitting a flags value into its set members, testing several flags at once,
 * stepping to the next or previous defined value with wrap-around, and reading a member's
 * DescriptionAttribute. The stepping helpers use the order returned by Enum.GetValues, which sorts
 * members by their underlying value rather than by where they are declared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BRAMETRA.Data.Extensions
{
    /// <summary>
    /// A static class, containing instance <see cref="Enum"/> extension methods.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Retrieves all flags which are present in an enum value of an [System.FlagsAttribute][System.FlagsAttribute].
        /// </summary>
        /// <typeparam name="T">Type of the flags.</typeparam>
        /// <param name="enumValue">Value of the enum.</param>
        /// <returns>An enumerable of all flags of type <typeparamref name="T"/> of the <paramref name="enumValue"/>.</returns>
        public static IEnumerable<T> GetFlags<T>( this T enumValue ) where T : Enum
        {
            // Without FlagsAttribute on the enum type the value isn't split: a list holding just
            // the value itself is returned.
            if ( !enumValue.GetType().GetCustomAttributes( typeof( FlagsAttribute ), false).Any() )
            {
                return new List<T>( 1 ) { enumValue };
            }

            // Every defined member for which HasFlag is true is collected. A zero-valued member
            // always passes HasFlag, and so does a combined member whose bits are all set.
            // Example: with None=0, A=1, B=2, AB=3 and value 3, this gives None, A, B, AB.
            var flags = Enum.GetValues( enumValue.GetType() ).Cast<T>().Where( x => enumValue.HasFlag( x ) ).ToList();
            // Parsing the numeric string "0" yields the zero value of the enum type even when no
            // member is named for it. Contains below can only match it if a zero-valued member was
            // collected.
            var none = (T)Enum.Parse( enumValue.GetType(), "0" );

            // The zero member is dropped only when other flags were found. In the example the
            // result becomes A, B, AB, while a value of 0 still returns the list holding None.
            if ( (flags.Count > 1) && flags.Contains( none ) )
            {
                flags.Remove( none );
            }

            return flags;
        }

        /// <summary>
        /// Retrieves the value of the <see cref="DescriptionAttribute"/> of an enum value. 
        /// </summary>
        /// <typeparam name="T">Type of the enum</typeparam>
        /// <param name="value"> Enum value </param>
        /// <returns> The value of the <see cref="DescriptionAttribute"/> if it exists, <see langword="null"/> if not </returns>
        public static string GetValueDescription<T>( this T value ) where T : Enum => value.GetDescriptionAttribute()?.Description;

        /// <summary>
        /// Determines whether an enum value has all of the flags specified.
        /// </summary>
        /// <typeparam name="T">Type of the flags.</typeparam>
        /// <param name="value">Value of the enumeration.</param>
        /// <param name="flags">Flags to search for.</param>
        /// <returns><c>true</c> if <paramref name="value"/> has all of the specified flags - otherwise <c>false</c>.</returns>
        public static bool HasFlags<T>( this T value, Enum flags ) where T : Enum => flags.GetFlags<Enum>().All( x => value.HasFlag( x ) );

        /// <summary>
        /// Retrieves the next enum value (in order as they are listed in the enumeration).
        /// If this is the last value already, the first one is returned.
        /// </summary>
        /// <typeparam name="T">Type of the enum.</typeparam>
        /// <param name="enumValue">Value of the enum.</param>
        /// <returns>Next value from <paramref name="enumValue"/>.</returns>
        public static T NextValue<T>( this T enumValue ) where T : Enum
        {
            // The values come in GetValues order, sorted by underlying value. A value that matches
            // no defined member gives IndexOf -1, so index becomes 0 and the first value is
            // returned.
            var vals = (T[])Enum.GetValues( enumValue.GetType() );
            var index = Array.IndexOf( vals, enumValue ) + 1;
            // Wrap-around: with values A=0, B=1, C=2, C is at index 2, the next index 3 equals
            // Length, so A is returned. An enum with no members gives default(T) here.
            if ( (vals.Length == index) || (index == -1) )
            {
                return vals.FirstOrDefault();
            }

            return vals[index];
        }

        /// <summary>
        /// Retrieves the previous enum value (in order as they are listed in the enumeration).
        /// If this is the first value already, the last one is returned.
        /// </summary>
        /// <typeparam name="T">Type of the enum.</typeparam>
        /// <param name="enumValue">Value of the enum.</param>
        /// <returns>Previous value from <paramref name="enumValue"/>.</returns>
        public static T PreviousValue<T>(this T enumValue) where T : Enum
        {
            var vals = (T[])Enum.GetValues( enumValue.GetType() );
            // Both the first value (0 - 1 = -1) and an undefined value (-1 - 1 = -2) give a
            // negative index, so both wrap to the last value. With A, B, C, stepping back from A
            // gives C.
            var index = Array.IndexOf( vals, enumValue ) - 1;
            if ( index < 0 )
            {
                return vals.LastOrDefault();
            }
            return vals[index];
        }


        /// <summary>
        /// Returns the <see cref="DescriptionAttribute"/> from the enum value.
        /// </summary>
        /// <param name="enumValue"> Enum value</param>
        /// <returns> The <see cref="DescriptionAttribute"/> of the enum value if it exists, <see langword="null"/> if not. </returns>
        private static DescriptionAttribute GetDescriptionAttribute( this object enumValue)
        {
            // ToString gives the member name for a defined value. An undefined value, or a flags
            // combination, gives a number or a comma-separated list, which matches no member, so
            // the result is null.
            var memberInfo = enumValue.GetType().GetMember( enumValue.ToString() );
            if ( memberInfo.IsNullOrEmpty() )
            {
                return null;
            }

            // Only the attribute declared directly on the enum field is looked for (inherit is
            // false), and the first one found is used.
            var customAttributes = memberInfo[0].GetCustomAttributes( typeof( DescriptionAttribute ), false );
            if ( customAttributes.IsNullOrEmpty() )
            {
                return null;
            }

            return customAttributes[0] as DescriptionAttribute;
        }
    }
}
