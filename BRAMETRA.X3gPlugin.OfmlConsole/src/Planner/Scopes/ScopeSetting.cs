/*
 * Holds one named scope with two flags, loggable and suppress, and gives it value semantics so
 * that settings can be compared, hashed, printed and copied. Every constructor funnels into the
 * string-based one: enum scopes are first turned into a name by GetScopeName, and blank names are
 * replaced with a fresh identifier. Equality, hashing, text output and copying all read the same
 * three values (Name, Loggable, Suppress), so adding a new field means updating each of them
 * together.
 */
using BRAMETRA.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;

using System;



namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes
{
    /// <summary>
    /// Represents an individual setting in the collection of <see cref="ScopeSettings"/>.
    /// </summary>
    public class ScopeSetting : ModelBase
    , IManagableSetting
    , System.ComponentModel.INotifyPropertyChanged
    , IDeepCopyable<ScopeSetting>
    , IEquatable<ScopeSetting>
    {
        #region Constructors

        #region Not recommended - implicitly makes the setting as suppressed

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopeSetting" /> class.
        /// </summary>
        /// <param name="name">The name of the setting (if null, empty, or whitespace, a GUID is generated as the name)</param>
        public ScopeSetting(string name)
            : this(name, true, true)
        {
        }

        #endregion


        #region Defined/known scopes via string

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopeSetting" /> class.
        /// </summary>
        /// <param name="name">The name of the setting (if null, empty, or whitespace, a GUID is generated as the name)</param>
        /// <param name="loggable">Indicates if this specific setting is considered loggable</param>
        /// <param name="suppress">Indicates if this <paramref name="name" /> should be treated as a suppressed scope</param>
        public ScopeSetting(string name, bool loggable, bool suppress)
        {
            // Null, empty and whitespace-only names such as "   " all get a GUID in the "N"
            // format, which is 32 hex digits with no hyphens, so two settings built with blank
            // names will in practice never compare equal. This rule is applied only here;
            // assigning Name later through the property stores the value as given.
            Name = string.IsNullOrWhiteSpace(name)
                ? Guid.NewGuid().ToString("N")
                : name;

            // The one-argument constructors forward true for both flags, so a setting built from
            // just a name or an enum value is loggable and suppressed.
            Loggable = loggable;
            // These assignments always run after the property initializers, so the passed values
            // win over the initializer defaults of true.
            Suppress = suppress;
        }

        #endregion


        #region Defined/known scopes via enumeration

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopeSetting" /> class.
        /// </summary>
        /// <param name="scope">The scope to evaluate</param>
        public ScopeSetting(KnownPlannerScope scope)
            : this (scope, true, true)
        { }


        /// <summary>
        /// Initializes a new instance of the <see cref="ScopeSetting" /> class.
        /// </summary>
        /// <param name="scope">The scope to evaluate</param>
        /// <param name="loggable">Indicates if this specific setting is considered loggable</param>
        /// <param name="suppress">Indicates if this <paramref name="scope" /> should be treated as a suppressed scope</param>
        public ScopeSetting(KnownPlannerScope scope, bool loggable, bool suppress)
            : this (GetScopeName(scope), loggable, suppress)
        { }

        #endregion
        #endregion


        /// <summary>
        /// The empty initial value is never observed through a constructor, because every
        /// constructor assigns Name before returning.
        /// </summary>
        private string _Name = string.Empty;

        #region Public properties

        /// <summary>
        /// Gets or sets the scope name.
        /// </summary>
        /// <value>The name of the scope.</value>
        public string Name
        {
            get { return _Name; }
            // Name is the only property routed through SetProperty; Loggable and Suppress are
            // auto-properties, so their setters raise no change notification.
            set { SetProperty (ref _Name, value, nameof(Name)); }
        }


        /// <summary>
        /// Indicates <see cref="Name" /> to be a loggable scope.
        /// </summary>
        /// <value><c>true</c> if loggable; otherwise, <c>false</c>.</value>
        /// <remarks>If false, <see cref="Name" /> is indicated to be a non-loggable scope</remarks>
        public bool Loggable { get; set; } = true;


        /// <summary>
        /// Indicates if <see cref="Name" /> is considered a suppressed scope given <see cref="Loggable" />
        /// </summary>
        /// <remarks>If false, <see cref="Name" /> is indicated to be an available scope</remarks>
        public bool Suppress { get; set; } = true;

        #endregion


        #region Public methods

        /// <summary>
        /// Gets the scope name.
        /// </summary>
        /// <param name="scope">The scope.</param>
        public static string GetScopeName(KnownPlannerScope scope) { return scope.GetValueDescription() ?? scope.ToString(); }


        /// <summary>
        /// Indicates two <see cref="ScopeSetting" /> references considered equals via <see cref="Equals(ScopeSetting)" />
        /// </summary>
        /// <param name="scope1">The first <see cref="ScopeSetting" /> reference</param>
        /// <param name="scope2">The second <see cref="ScopeSetting" /> reference</param>
        /// <returns>True if both are null or <see cref="Equals(ScopeSetting)" /> evaluates to true; otherwise false</returns>
        public static bool operator == (ScopeSetting scope1, ScopeSetting scope2)
        {
            // Covers both the same-instance case and the case where both operands are null, which
            // then count as equal.
            if (ReferenceEquals(scope1, scope2)) return true;
            // At this point the two references differ, so a null left operand means the right one
            // is non-null and they are unequal.
            if (ReferenceEquals(scope1, null)) return false;
            // A null right operand is handled by the typed Equals, which returns false for it.
            return scope1.Equals(scope2);
        }


        /// <summary>
        /// Indicates two <see cref="ScopeSetting" /> references considered NOT equals via the evaluation of <see cref="Equals(ScopeSetting)" />
        /// </summary>
        /// <param name="scope1">The first <see cref="ScopeSetting" /> reference</param>
        /// <param name="scope2">The second <see cref="ScopeSetting" /> reference</param>
        /// <returns>True if the references are not considered equal; otherwise false</returns>
        public static bool operator != (ScopeSetting scope1, ScopeSetting scope2)
        {
            // Defined as the exact negation of ==, so the two operators can never both be true or
            // both be false.
            return !(scope1 == scope2);
        }


        /// <summary>Determines whether the specified <see cref="object" />, is equal to this instance.</summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The is test accepts derived types too; the typed Equals then compares only the three
            // base values.
            if (!(obj is ScopeSetting)) return false;

            if (ReferenceEquals(this, obj)) return true;

            // Delegates to the typed overload so that both Equals paths share one comparison.
            return Equals((ScopeSetting)obj);
        }


        /// <summary>Determines whether the specified <see cref="ScopeSetting" />, is equal to this instance.</summary>
        /// <param name="other">The <see cref="ScopeSetting" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="ScopeSetting" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(ScopeSetting other)
        {
            // This goes through the overloaded == operator. For a null other it returns true at
            // once. For a non-null other it ends in other.Equals(null), where null == null is
            // true, so the operator yields false and the comparison continues.
            if (other == null) return false;

            // Names are compared ordinally and case-sensitively, so "Kitchen" and "kitchen" give
            // unequal settings even when both flags match.
            return this.Name == other.Name
                && this.Loggable == other.Loggable
                && this.Suppress == other.Suppress;
        }


        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Hashes the same three values that Equals compares, so equal settings get equal hash
            // codes. Because all three are settable, a setting used as a key or set member must
            // not be changed while it is stored there.
            return this.GetHashCode(Name, Loggable, Suppress);
        }


        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Pipe-separated, with booleans in .NET casing, for example "Kitchen|True|True".
            return $"{Name}|{Loggable}|{Suppress}";
        }


        #region IDeepCopyable implementation

        /// <summary>
        /// Makes an in-depth copy of the current <see cref="ScopeSetting" />
        /// </summary>
        /// <returns>A new <see cref="ScopeSetting" /> instance.</returns>
        public ScopeSetting DeepCopy()
        {
            // Goes through the three-argument constructor, so the blank-name rule applies again: a
            // setting whose Name was later set to whitespace comes back with a new GUID name and
            // is not equal to its source.
            return new ScopeSetting(Name, Loggable, Suppress);
        }

        #endregion
        #endregion
    }
}
