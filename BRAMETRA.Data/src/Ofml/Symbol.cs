/*
 * Wraps a non-blank string as a symbol whose text always begins with '@', adding one when the
 * input lacks it. Two forms are kept side by side: StringValue with one leading '@' removed, and a
 * private prefixed form. The prefixed form drives Length, the indexer, enumeration, ordering,
 * equality, hashing and ToString. The + operators join StringValue parts and build a new Symbol,
 * which puts the '@' back. Clone rebuilds from StringValue in the same way, and because Symbol is
 * an ICloneable reference type, CopyFrom copies Symbol properties through Clone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;

namespace BRAMETRA.Data.Ofml
{
    public sealed class Symbol : IComparable, ICloneable, IComparable<Symbol>, IEnumerable<char>, IEquatable<Symbol>
    {
        /// <summary>
        /// Also used by ArticlePropertyPath to detect and restore the symbol marker on property
        /// names.
        /// </summary>
        public const char SymbolPrefix = '@';
        /// <summary>
        /// Always starts with '@', and is set once in the constructor and never changed afterwards.
        /// </summary>
        private string _SymbolValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="Symbol"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <exception cref="System.ArgumentNullException">The initializing string value can not be null or empty.</exception>
        /// <exception cref="System.ArgumentNullException">value</exception>
        [SecuritySafeCritical]
        public Symbol(string value)
        {
            // A lone "@" passes this check, giving an empty StringValue and the text "@".
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentNullException(nameof(value), "The initializing string value can not be null or empty.");
            }

            // Both forms come from the original input and each changes at most one '@': "X" and
            // "@X" both give StringValue "X" and text "@X", while "@@X" gives "@X" and "@@X".
            StringValue = RemoveLeadingAt(value);
            _SymbolValue = AddLeadingAt(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Symbol"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <exception cref="System.ArgumentNullException">The initializing string value can not be null or empty.</exception>
        /// <exception cref="System.ArgumentNullException">value</exception>
        [SecuritySafeCritical]
        public Symbol(int value) : this(value.ToString())
        {
        }

        /// <summary>
        /// Gets the length of the symbol.
        /// </summary>
        /// <value>The length of the symbol.</value>
        /// <remarks>The length includes the leading '@'.</remarks>
        public int Length => _SymbolValue.Length;

        /// <summary>
        /// Gets the string value of the symbol.
        /// </summary>
        /// <value>The string value of the symbol.</value>
        /// <remarks>The string value contains no leading '@'.</remarks>
        public string StringValue { get; }

        /// <summary>
        /// Gets the char at a specified position in the symbol.
        /// </summary>
        /// <param name="index">The zero-based index position of a character in a instance of Symbol.</param>
        /// <returns>The element at the specified position in this instance.</returns>
        /// <remarks>The length includes the leading '@'.</remarks>
        /// <exception cref="IndexOutOfRangeException">If index is greater than or equal to the length of this instance.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If index is negative.</exception>
        public char this[int index] => _SymbolValue[index];

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="value">A object or null.</param>
        /// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
        /// <remarks>All leading '@' will be ignored.</remarks>
        /// <exception cref="System.ArgumentException">value is not a Symbol.</exception>
        public int CompareTo(object value)
        {
            // A null argument also ends up here and throws, unlike CompareTo(Symbol), which ranks
            // null below this instance.
            var other = value as Symbol;

            if (other == null)
            {
                throw new ArgumentException(nameof(value), "Other is not a Symbol");
            }

            return CompareTo(other);
        }

        /// <summary>
        /// Compares this instance to a specified Symbol object and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
        /// <remarks>All leading '@' will be ignored.</remarks>
        public int CompareTo(Symbol other)
        {
            if (other == null)
            {
                return 1;
            }

            // String.CompareTo is culture-sensitive, and since both texts start with '@', the
            // order follows the text after it.
            return _SymbolValue.CompareTo(other._SymbolValue);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // Builds a new instance from StringValue, so the constructor adds the '@' back; for
            // "@X" the copy again has the text "@X".
            return new Symbol(StringValue);
        }

        /// <summary>
        /// Indicates whether this instance of Symbol and a specified Symbol represents the same path
        /// (the value of both is the same).
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        /// <c>true</c> if this instance is the same as the specified Symbol; <c>false</c> otherwise.
        /// </returns>
        /// <remarks>All leading '@' will be ignored.</remarks>
        public bool Equals(Symbol other)
        {
            if (other == null)
            {
                return false;
            }

            // Ordinal, case-sensitive comparison of the prefixed text: Symbol("X") equals
            // Symbol("@X"), but not Symbol("x").
            return _SymbolValue.Equals(other._SymbolValue);
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// <c>true</c> if obj and this instance are the same type and represent the same value; <c>false</c> otherwise
        /// </returns>
        public override bool Equals(object obj)
        {
            var other = obj as Symbol;

            // Any non-Symbol object, null included, becomes null through as and so compares
            // unequal.
            return Equals(other);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes the same text that Equals compares, so equal symbols share a hash code.
            return _SymbolValue.GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            return _SymbolValue;
        }

        public IEnumerator<char> GetEnumerator()
        {
            // Enumeration yields the '@' first, so Symbol("AB") yields '@', 'A', 'B'.
            return _SymbolValue.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _SymbolValue.GetEnumerator();
        }

        /// <summary>
        /// Indicates whether two instances of Symbol store the same string value.
        /// </summary>
        /// <param name="symbolA">The first instance.</param>
        /// <param name="symbolB">The second instance.</param>
        /// <returns></returns>
        public static bool operator ==(Symbol symbolA, Symbol symbolB)
        {
            // The object casts keep these null checks from calling this operator again;
            // object.Equals then gives true for two nulls and false for one.
            if ((object)symbolA == null || (object)symbolB == null)
            {
                return Equals(symbolA, symbolB);
            }

            return symbolA.Equals(symbolB);
        }

        /// <summary>
        /// Indicates whether two instances of Symbol do not store the same string value.
        /// </summary>
        /// <param name="symbolA">The first instance.</param>
        /// <param name="symbolB">The second instance.</param>
        /// <returns></returns>
        public static bool operator !=(Symbol symbolA, Symbol symbolB)
        {
            if ((object)symbolA == null || (object)symbolB == null)
            {
                return !Equals(symbolA, symbolB);
            }

            return !symbolA.Equals(symbolB);
        }

        public static Symbol operator +(Symbol symbolA, Symbol symbolB)
        {
            // A null operand returns the other operand itself, not a copy, and two nulls give
            // null.
            if ((object)symbolA == null && (object)symbolB == null)
            {
                return null;
            }

            if ((object)symbolA == null)
            {
                return symbolB;
            }

            if ((object)symbolB == null)
            {
                return symbolA;
            }

            // Joining the StringValue parts avoids an '@' in the middle: "@AB" + "@CD" gives
            // "@ABCD".
            var stringValue = $"{symbolA.StringValue}{symbolB.StringValue}";

            return new Symbol(stringValue);
        }

        public static Symbol operator +(Symbol symbolA, string stringB)
        {
            if ((object)symbolA == null && string.IsNullOrWhiteSpace(stringB))
            {
                return null;
            }

            // A blank string leaves symbolA as it is, even a null one. Otherwise the string goes
            // through the constructor, which drops one leading '@', so "@A" + "@B" gives "@AB".
            if (string.IsNullOrWhiteSpace(stringB))
            {
                return symbolA;
            }

            if ((object)symbolA == null)
            {
                return new Symbol(stringB);
            }

            var symbolB = new Symbol(stringB);
            var stringValue = $"{symbolA.StringValue}{symbolB.StringValue}";

            return new Symbol(stringValue);
        }

        public static Symbol operator +(Symbol symbolA, int intB)
        {
            if ((object)symbolA == null)
            {
                return new Symbol(intB);
            }

            // The integer's ToString is appended, so "@A" + 5 gives "@A5" and "@A" + -5 gives
            // "@A-5"; a null symbol with 5 gives "@5".
            var valueString = $"{symbolA.StringValue}{intB}";

            return new Symbol(valueString);
        }

        public static implicit operator string(Symbol symbolA)
        {
            // Yields the prefixed text, such as "@A". The symbol must not be null, since ToString
            // is called on it.
            return symbolA.ToString();
        }

        private bool StringStartsWithAt(string value)
        {
            return value.StartsWith(SymbolPrefix.ToString());
        }

        private string RemoveLeadingAt(string value)
        {
            if (!StringStartsWithAt(value))
            {
                return value;
            }

            // Removes only the first character, so at most one '@' goes.
            return value.Remove(0, 1);
        }

        private string AddLeadingAt(string value)
        {
            if (StringStartsWithAt(value))
            {
                return value;
            }

            return $"{Symbol.SymbolPrefix}{value}";
        }
    }
}
