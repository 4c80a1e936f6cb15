/*
 * Keeps a text filter for element and class names, plus flags for which names it targets, case
 * sensitivity and regex mode. Every setter stores its value, refreshes the derived state and then
 * raises a change notification, so listeners see IsActive and the compiled pattern already
 * updated. IsMatch treats a blank filter as matching everything and otherwise tests the text
 * against the current pattern. Equality and hashing use only the filter text and the two target
 * flags.
 */
using System;
using System.Text.RegularExpressions;

using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
    public class OfmlElementNodeFilter : ViewModelBase, IEquatable<OfmlElementNodeFilter>
    {
        #region Properties

        private string _Filter;
        private bool _FilterElementName = true;
        private bool _FilterClassName = true;
        private bool _FilterIsCaseSensitive = true;
        private bool _FilterIsRegex;

        public string Filter
        {
            get { return _Filter; }
            set
            {
                // IsActive and RegexFilter are recomputed before notifying, so a handler that
                // calls IsMatch sees the new pattern. In regex mode a pattern that is not complete
                // yet is matched as plain text.
                _Filter = value;
                UpdateIsActive();
                UpdateRegexFilter();
                OnPropertyChanged();
            }
        }

        public bool FilterElementName
        {
            get => _FilterElementName;
            set
            {
                _FilterElementName = value;
                UpdateIsActive();
                UpdateRegexFilter();
                OnPropertyChanged();
            }
        }

        public bool FilterClassName
        {
            get => _FilterClassName;
            set
            {
                _FilterClassName = value;
                UpdateIsActive();
                UpdateRegexFilter();
                OnPropertyChanged();
            }
        }

        public bool FilterIsCaseSensitive
        {
            get =>  _FilterIsCaseSensitive;
            set
            {
                // Case sensitivity changes only the pattern, not whether the filter is active, so
                // IsActive is not recomputed here.
                _FilterIsCaseSensitive = value;
                UpdateRegexFilter();
                OnPropertyChanged();
            }
        }

        public bool FilterIsRegex
        {
            get => _FilterIsRegex;
            set
            {
                // Like case sensitivity, regex mode only rebuilds the pattern and leaves IsActive
                // as it was.
                _FilterIsRegex = value;
                UpdateRegexFilter();
                OnPropertyChanged();
            }
        }

        public bool IsActive { get; private set; }

        /// <summary>
        /// Replaced by every setter, and IsMatch never reaches it while Filter is blank.
        /// </summary>
        private Regex RegexFilter { get; set; } = new Regex(@"^[\w.]+$");

        #endregion

        #region Equality

        public static bool operator ==(OfmlElementNodeFilter filter1, OfmlElementNodeFilter filter2)
        {
            // Covers two nulls and the same instance. A null left side with a non-null right side
            // is unequal, and any other case goes to Equals.
            if (ReferenceEquals(filter1, filter2))
            {
                return true;
            }

            if (ReferenceEquals(filter1, null))
            {
                return false;
            }

            return filter1.Equals(filter2);
        }

        public static bool operator !=(OfmlElementNodeFilter filter1, OfmlElementNodeFilter filter2)
        {
            return !(filter1 == filter2);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is OfmlElementNodeFilter))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return Equals((OfmlElementNodeFilter)obj);
        }

        public bool Equals(OfmlElementNodeFilter other)
        {
            if (other == null)
            {
                return false;
            }

            if ((Filter == null && other.Filter != null) ||
                (Filter != null && other.Filter == null))
            {
                return false;
            }

            // FilterIsCaseSensitive and FilterIsRegex take no part, so two filters that differ
            // only in those flags compare equal.
            return
                FilterElementName == other.FilterElementName &&
                FilterClassName == other.FilterClassName &&
                other.Filter == Filter;
        }

        /// <summary>
        /// Passes the hashing helper the same three values that Equals compares.
        /// </summary>
        public override int GetHashCode() => 
            this.GetHashCode(FilterElementName, FilterClassName, Filter);

        #endregion

        #region Filtering

        public bool IsMatch(string textToMatch)
        {
            // A null, empty or whitespace Filter matches any text before the pattern is consulted.
            // Neither IsActive nor the name-target flags are checked here.
            if (string.IsNullOrWhiteSpace(Filter))
            {
                return true;
            }

            return RegexFilter.IsMatch(textToMatch);
        }

        #endregion

        #region Helpers

        private void UpdateIsActive()
        {
            // Active only when at least one name kind is targeted and the text is non-blank. For
            // example, "Ab" with both flags off stays inactive.
            IsActive = (FilterElementName || FilterClassName) && !string.IsNullOrWhiteSpace(Filter);
        }

        private void UpdateRegexFilter()
        {
            // Every change builds and compiles a new Regex.
            var options = RegexOptions.Compiled;
            if (!FilterIsCaseSensitive)
            {
                options |= RegexOptions.IgnoreCase;
            }

            var regexPattern = FilterIsRegex ?
                RegexFilterToRegexPattern(Filter) :
                WildcardFilterToRegexPattern(Filter);

            try
            {
                RegexFilter = new Regex(regexPattern, options);
            }
            catch (ArgumentException)
            {
                RegexFilter = new Regex(Regex.Escape(regexPattern), options);
            }
        }

        private string RegexFilterToRegexPattern(string filter)
        {
            // A blank pattern becomes ".*". Otherwise the text is used unanchored, so "ab" matches
            // any text containing "ab".
            if (string.IsNullOrWhiteSpace(filter))
            {
                return ".*";
            }
            else
            {
                return filter;
            }
        }

        private string WildcardFilterToRegexPattern(string filter)
        {
            // The result is always anchored and always open at the end: "ab" becomes "ab*", then
            // "^ab[\w.]*$", which matches "abc" and "ab.x" but not "xab". A null filter yields
            // "^[\w.]*$". Characters other than * match only themselves.
            if (filter == null)
            {
                filter = "*";
            }
            else
            {
                if (!filter.EndsWith("*"))
                {
                    filter = filter + "*";
                }
            }

            return "^" + Regex.Escape(filter).Replace(@"\*", @"[\w.]*") + "$";
        }

        #endregion
    }
}
