/*
 * Holds an inclusive minimum, maximum and step for any comparable, convertible type, with value
 * equality over all three fields. Membership, containment and clamping compare only Minimum and
 * Maximum, so Step takes part in equality and hashing but in no range test. ToString prints only
 * the bounds.
 */
using System;
using BRAMETRA.Data.Extensions;

namespace BRAMETRA.Data
{
    public struct Range<T> : IEquatable<Range<T>> where T : IComparable, IComparable<T>, IConvertible
    {
        /// <summary>
        /// The default step is the integer 1 converted to T through Convert.ChangeType, so for
        /// double it becomes 1.0.
        /// </summary>
        public Range(T minimum, T maximum)
            : this(minimum, maximum, (T)Convert.ChangeType(1, typeof(T)))
        {
        }

        public Range(T minimum, T maximum, T step)
        {
            Minimum = minimum;
            Maximum = maximum;
            Step = step;
        }

        public T Minimum { get; }
        public T Maximum { get; }
        public T Step { get; }

        public static bool operator ==(Range<T> range1, Range<T> range2)
        {
            return Equals(range1, range2);
        }

        public static bool operator !=(Range<T> range1, Range<T> range2)
        {
            return !Equals(range1, range2);
        }

        public static bool Equals(Range<T> range1, Range<T> range2)
        {
            if ((object)range1 == null || (object)range2 == null)
            {
                return object.Equals(range1, range2);
            }

            var sameMinimum = range1.Minimum.Equals(range2.Minimum);
            var sameMaximum = range1.Maximum.Equals(range2.Maximum);
            var sameStep = range1.Step.Equals(range2.Step);

            return sameMinimum && sameMaximum && sameStep;
        }

        public bool Equals(Range<T> other)
        {
            return Equals(this, other);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Range<T>))
            {
                return false;
            }

            return Equals((Range<T>)obj);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(Minimum, Maximum, Step);
        }

        public override string ToString()
        {
            return $"[{Minimum} - {Maximum}]";
        }

        public bool ContainsValue(T value)
        {
            // Both bounds are inclusive: for Range(1, 5), ContainsValue(1) and ContainsValue(5)
            // are true, while 0 and 6 are false.
            return Minimum.CompareTo(value) <= 0 && value.CompareTo(Maximum) <= 0;
        }

        public bool ContainsRange(Range<T> range)
        {
            // Both ranges must have Minimum not above Maximum; otherwise the result is false even
            // when the bounds would pass ContainsValue.
            return IsValid() && range.IsValid() && ContainsValue(range.Minimum) && ContainsValue(range.Maximum);
        }

        public bool IsInsideRange(Range<T> range)
        {
            // Works like ContainsRange with the roles swapped: Range(2, 3) is inside Range(1, 5),
            // but Range(1, 5) is not inside Range(2, 3).
            return IsValid() && range.IsValid() && range.ContainsValue(Minimum) && range.ContainsValue(Maximum);
        }

        public bool IsValid()
        {
            return Minimum.CompareTo(Maximum) <= 0;
        }

        public T PutValueIntoRange(T value)
        {
            // Clamps to the bounds: with Range(0, 10), -3 returns 0, 12 returns 10 and 7 comes
            // back unchanged.
            if (value.CompareTo(Minimum) < 0)
            {
                return Minimum;
            }

            if (Maximum.CompareTo(value) < 0)
            {
                return Maximum;
            }

            return value;
        }
    }
}
