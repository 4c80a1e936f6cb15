/*
 * Identifies an article by manufacturer, series, base article number and an optional variant code,
 * and treats two paths as equal when their text forms match. ToString joins the parts with "::"
 * and is the single source for Equals, the operators and GetHashCode. Any change to that format
 * therefore changes equality and hashing together. The constructor rejects blank required parts
 * and turns a blank variant into the empty string.
 */
using System;

namespace BRAMETRA.Data.Ofml
{
    public struct ArticlePath : IEquatable<ArticlePath>
    {
        public ArticlePath(string manufacturer, string series, string baseArticleNumber, string variantCode = "")
        {
            // Blank means null, empty or whitespace-only; each case throws ArgumentNullException,
            // even when the argument is not null.
            if (string.IsNullOrWhiteSpace(manufacturer))
            {
                throw new ArgumentNullException(nameof(manufacturer), "Manufacturer can not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(series))
            {
                throw new ArgumentNullException(nameof(series), "Series can not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(baseArticleNumber))
            {
                throw new ArgumentNullException(nameof(baseArticleNumber), "BaseArticleNumber can not be null or empty.");
            }

            Manufacturer = manufacturer;
            Series = series;
            BaseArticleNumber = baseArticleNumber;
            // A whitespace variant such as "  " is stored as empty, so it yields the same path as
            // leaving the variant out.
            VariantCode = string.IsNullOrWhiteSpace(variantCode) ? string.Empty : variantCode;
        }

        public string Manufacturer { get; }
        public string Series { get; }
        public string BaseArticleNumber { get; }
        public string VariantCode { get; }

        /// <summary>
        /// Indicates whether two instances of ArticlePath store the same reference values.
        /// </summary>
        /// <param name="article1">The first instance.</param>
        /// <param name="article2">The second instance.</param>
        /// <returns></returns>
        public static bool operator ==(ArticlePath article1, ArticlePath article2)
        {
            if ((object)article1 == null || (object)article2 == null)
            {
                return Equals(article1, article2);
            }

            return article1.Equals(article2);
        }

        /// <summary>
        /// Indicates whether two instances of ArticlePath do not store the same reference value.
        /// </summary>
        /// <param name="article1">The first instance.</param>
        /// <param name="article2">The second instance.</param>
        /// <returns></returns>
        public static bool operator !=(ArticlePath article1, ArticlePath article2)
        {
            if ((object)article1 == null || (object)article2 == null)
            {
                return !Equals(article1, article2);
            }

            return !article1.Equals(article2);
        }

        /// <summary>
        /// Indicates whether this instance of ArticlePath and a specified ArticlePath represents the same path
        /// (the value of both is the same).
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        /// <c>true</c> if this instance is the same as the specified ArticlePath; <c>false</c> otherwise.
        /// </returns>
        public bool Equals(ArticlePath other)
        {
            // String.Equals compares ordinally and case-sensitively, so "m::S::1" and "M::S::1"
            // are different paths.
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

            // Only a boxed ArticlePath can match; an ArticlePropertyPath or a string with the same
            // text returns false.
            if (!(obj is ArticlePath))
            {
                return false;
            }

            return Equals((ArticlePath)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // Hashing the same text that Equals compares keeps equal paths at equal hash codes in
            // dictionaries and sets.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // For ("M", "S", "100", "V1") this gives "M::S::100::V1", and without a variant it
            // gives "M::S::100". A default instance has null parts and formats as "::::".
            var result = $"{Manufacturer}::{Series}::{BaseArticleNumber}";

            if (!string.IsNullOrWhiteSpace(VariantCode))
            {
                result = $"{result}::{VariantCode}";
            }

            return result;
        }
    }
}
