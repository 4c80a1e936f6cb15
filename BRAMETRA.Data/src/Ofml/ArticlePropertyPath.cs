/*
 * Identifies a property within a manufacturer and series, and converts its name between two naming
 * styles that differ by a leading "G" placed after any '@' symbol prefix. ConvertPropertyNameTo
 * does the conversion, while AddPrefixToProperty and RemovePrefixFromProperty set the '@' aside,
 * change the "G" and put the '@' back. ConvertTo and ToString(PropertyNameForming) build on that
 * conversion. Equality, the operators and hashing use the text "Manufacturer::Series::Property" of
 * the stored name, so paths that differ only by the "G" prefix are never equal.
 */
using System;

namespace BRAMETRA.Data.Ofml
{
    public struct ArticlePropertyPath : IEquatable<ArticlePropertyPath>
    {
        /// <summary>
        /// Used both as a string and, through ToCharArray, as the set of characters that TrimStart
        /// removes.
        /// </summary>
        private const string _MetaTypeNaPropertyPrefix = "G";

        /// <summary>
        /// Initializes a new ArticlePropertyPath.
        /// </summary>
        /// <param name="manufacturer">Name of the manufacturer.</param>
        /// <param name="series">Name of the series.</param>
        /// <param name="property">Name of the property.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Manufacturer can not be null or empty.
        /// or
        /// Series can not be null or empty.
        /// or
        /// Property can not be null or empty.
        /// </exception>
        /// <exception cref="ArgumentNullException">Manufacturer can not be null or empty.</exception>
        public ArticlePropertyPath(string manufacturer, string series, string property)
        {
            // As in ArticlePath, blank means null, empty or whitespace-only, and every case throws
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(manufacturer))
            {
                throw new ArgumentNullException(nameof(manufacturer), "Manufacturer can not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(series))
            {
                throw new ArgumentNullException(nameof(series), "Series can not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(property))
            {
                throw new ArgumentNullException(nameof(property), "Property can not be null or empty.");
            }

            Manufacturer = manufacturer;
            Series = series;
            Property = property;
        }

        public string Manufacturer { get; }
        public string Series { get; }
        public string Property { get; }

        /// <summary>
        /// Converts the property name to the target name forming.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="nameForming">The target name forming.</param>
        /// <returns></returns>
        public static string ConvertPropertyNameTo(string property, PropertyNameForming nameForming)
        {
            switch (nameForming)
            {
                case PropertyNameForming.NativeOCD:
                    // A plain leading "G" is dropped here, and the removal below also handles a
                    // "G" behind '@', so "GCOLOR" becomes "COLOR" and "@GCOLOR" becomes "@COLOR".
                    property = property.StartsWith(_MetaTypeNaPropertyPrefix) ? property.Substring(1) : property;
                    return RemovePrefixFromProperty(property, _MetaTypeNaPropertyPrefix);

                case PropertyNameForming.MetaTypeNaProperty:
                    // The prefix is added without checking for one already present, so "COLOR"
                    // gives "GCOLOR" and "GCOLOR" gives "GGCOLOR".
                    return AddPrefixToProperty(property, _MetaTypeNaPropertyPrefix);

                default:
                    // Any other forming value returns the name unchanged.
                    return property;
            }
        }

        public static bool IsPossibleNaProperty(string property)
        {
            // Trim strips '@' from both ends, so "@GCOLOR" is checked as "GCOLOR" and returns
            // true, while "COLOR" returns false. The property must not be null.
            property = property.StartsWith(Symbol.SymbolPrefix.ToString()) ? property.Trim(Symbol.SymbolPrefix) : property;

            return property.StartsWith(_MetaTypeNaPropertyPrefix);
        }

        public static bool operator ==(ArticlePropertyPath property1, ArticlePropertyPath property2)
        {
            if ((object)property1 == null || (object)property2 == null)
            {
                return Equals(property1, property2);
            }

            return property1.Equals(property2);
        }

        public static bool operator !=(ArticlePropertyPath property1, ArticlePropertyPath property2)
        {
            if ((object)property1 == null || (object)property2 == null)
            {
                return !Equals(property1, property2);
            }

            return !property1.Equals(property2);
        }

        /// <summary>
        /// Converts the property name to the target name forming and
        /// returns a new instance of <see cref="ArticlePropertyPath"/>.
        /// </summary>
        /// <param name="nameForming">The target name forming.</param>
        /// <returns></returns>
        public ArticlePropertyPath ConvertTo(PropertyNameForming nameForming)
        {
            var property = ConvertPropertyNameTo(Property, nameForming);
            // The constructor runs again on the converted name, so a blank result throws: "G"
            // converted to NativeOCD becomes "" and raises ArgumentNullException.
            return new ArticlePropertyPath(Manufacturer, Series, property);
        }

        /// <summary>
        /// Indicates whether this instance of ArticlePropertyPath and a specified ArticlePropertyPath represents
        /// the same path (the value of both is the same).
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        /// <c>true</c> if this instance is the same as the specified ArticlePropertyPath; <c>false</c> otherwise.
        /// </returns>
        public bool Equals(ArticlePropertyPath other)
        {
            return ToString().Equals(other.ToString());
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns><c>true</c> if obj and this instance are the same type and represent the same value; <c>false</c> otherwise</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ArticlePropertyPath))
            {
                return false;
            }

            return Equals((ArticlePropertyPath)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            return ToString(Property);
        }

        /// <summary>
        /// Converts the value of this instance to its target name forming string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public string ToString(PropertyNameForming nameForming)
        {
            // The stored Property stays as it is and only the returned text uses the converted
            // name, so ("M", "S", "COLOR") with MetaTypeNaProperty gives "M::S::GCOLOR".
            var property = ConvertPropertyNameTo(Property, nameForming);

            return ToString(property);
        }

        private static string AddPrefixToProperty(string property, string prefix)
        {
            // A null prefix counts as empty.
            prefix = prefix ?? string.Empty;

            var isSymbol = property.StartsWith(Symbol.SymbolPrefix.ToString());
            // Trim removes every leading and trailing '@', and only one '@' is put back at the
            // end, so "@@COLOR" becomes "@GCOLOR".
            property = property.StartsWith(Symbol.SymbolPrefix.ToString()) ? property.Trim(Symbol.SymbolPrefix) : property;

            property = prefix + property;

            if (!isSymbol)
            {
                return property;
            }

            return Symbol.SymbolPrefix + property;
        }

        private static string RemovePrefixFromProperty(string property, string prefix)
        {
            prefix = prefix ?? string.Empty;

            var isSymbol = property.StartsWith(Symbol.SymbolPrefix.ToString());
            property = property.StartsWith(Symbol.SymbolPrefix.ToString()) ? property.Trim(Symbol.SymbolPrefix) : property;

            // TrimStart removes every leading "G", not only one: "@GCOLOR" becomes "COLOR" here
            // and "@COLOR" once the '@' is restored.
            property = property.TrimStart(prefix.ToCharArray());

            if (!isSymbol)
            {
                return property;
            }

            return Symbol.SymbolPrefix + property;
        }

        private string ToString(string propertyName)
        {
            // Shared by both public ToString overloads and therefore by equality and hashing.
            return $"{Manufacturer}::{Series}::{propertyName}";
        }
    }
}
