/*
 * Base for OFML collection literals held as a List<T>, with subclasses supplying the start and end
 * markers. The string constructor strips the markers and splits the inside on the separator. It
 * then rejoins the pieces that belong to quoted strings or to nested lists and vectors, and
 * converts each piece to T with Convert.ChangeType. ToString goes the other way, using
 * invariant-culture formatting.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRAMETRA.Ofml.DataTypes
{
	public abstract class OfmlCollection<T> : List<T>
	{
		#region Constructor

		public OfmlCollection()
		{
		}

		public OfmlCollection(int capacity) : base(capacity)
		{
		}
		
		public OfmlCollection(IEnumerable<T> collection) : base(collection)
		{
		}

		/// <summary>
		/// This constructor reads the abstract marker properties before any derived constructor
		/// body runs. That works because the OfmlList and OfmlVector overrides return static
		/// fields; an override that read instance state would see it unset.
		/// </summary>
		public OfmlCollection(string ofmlCollection)
		{
			List<T> elements = this.ToList(ofmlCollection);

			base.AddRange(elements);
		}

		public OfmlCollection(params T[] elements) : base(elements?.ToList())
		{
		}
		#endregion

		#region Properties

		protected abstract string CollectionStartString { get; }

		protected abstract string CollectionEndString { get; }

		protected virtual string CollectionElementSplitterString => ",";

		#endregion


		#region Public methods

		public override string ToString()
		{
			IEnumerable<string> stringElements = this.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture));
			// Elements are joined by the separator plus a space and written unquoted, so a list
			// holding 1 and 2.5 gives "@(1, 2.5)".
			return CollectionStartString + string.Join(CollectionElementSplitterString + " ", stringElements) + CollectionEndString;
		}

		#endregion


		#region Private methods

		private bool IsValidCollectionString(string ofmlCollection)
		{
			return ofmlCollection.StartsWith(CollectionStartString) && ofmlCollection.EndsWith(CollectionEndString);
		}

		private List<T> ToList(string ofmlCollection)
		{
			// Null or blank text gives an empty list, and so does "[]", since empty pieces are
			// dropped when splitting.
			if (string.IsNullOrWhiteSpace(ofmlCollection))
			{
				return new List<T>();
			}

			if (!IsValidCollectionString(ofmlCollection))
			{
				throw new ArgumentException("String is not a valid collection string.", nameof(ofmlCollection));
			}

			string trimmedCollection = ofmlCollection.Substring(CollectionStartString.Length,
				ofmlCollection.Length - CollectionStartString.Length - CollectionEndString.Length);

			List<string> stringElements = SplitCollection(trimmedCollection);

			List<T> elements = new List<T>();

			foreach (string stringElement in stringElements)
			{
				// A piece that cannot convert to T, such as "x" for int, makes Convert.ChangeType
				// throw.
				elements.Add((T)Convert.ChangeType(stringElement.Trim(), typeof(T)));
			}
			
			return elements;
		}

		private List<string> SplitCollection(string trimmedCollection)
		{
			// Every character of the separator string counts as a separator on its own.
			List<string> rowElements = trimmedCollection.Split(CollectionElementSplitterString.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();

			List<string> elements = new List<string>();

			for (int i = 0; i < rowElements.Count; i++)
			{
				// The inside "1, [2, 3], 4" splits into "1", " [2", " 3]" and " 4". " [2" opens a
				// vector, SearchVectorEnd finds " 3]", and the two rejoin as " [2, 3]", their kept
				// leading spaces restoring the spacing.
				if (rowElements[i].TrimStart().StartsWith("\"") && !rowElements[i].EndsWith("\""))
				{
					int maxIndex = SearchStringEnd(rowElements, i + 1);

					string element = string.Join(CollectionElementSplitterString, 
						rowElements.Skip(i).Take(maxIndex - i + 1));

					elements.Add(element);

					// Setting i to the closing piece makes the loop resume after the group. When
					// no closing piece is found the search returns the count, so the group takes
					// all remaining pieces and the loop ends.
					i = maxIndex;
				}
				else if (rowElements[i].TrimStart().StartsWith(OfmlList<T>.CollectionStartSign) && !rowElements[i].EndsWith(OfmlList<T>.CollectionEndSign))
				{
					int maxIndex = SearchListEnd(rowElements, i + 1);

					string element = string.Join(CollectionElementSplitterString, 
						rowElements.Skip(i).Take(maxIndex - i + 1));

					elements.Add(element);

					i = maxIndex;
				}
				else if (rowElements[i].TrimStart().StartsWith(OfmlVector<T>.CollectionStartSign) && !rowElements[i].EndsWith(OfmlVector<T>.CollectionEndSign))
				{
					int maxIndex = SearchVectorEnd(rowElements, i + 1);

					string element = string.Join(CollectionElementSplitterString, 
						rowElements.Skip(i).Take(maxIndex - i + 1));

					elements.Add(element);

					i = maxIndex;
				}
				else
				{
					elements.Add(rowElements[i]);
				}
			}

			return elements;
		}

		private int SearchStringEnd(List<string> elements, int startIndex)
		{
			for (int i = startIndex; i < elements.Count(); i++)
			{
				if (elements[i].EndsWith("\""))
				{
					return i;
				}
			}

			return elements.Count;
		}

		private int SearchListEnd(List<string> elements, int startIndex)
		{
			for (int i = startIndex; i < elements.Count(); i++)
			{
				if (elements[i].EndsWith(OfmlList<T>.CollectionEndSign))
				{
					return i;
				}
			}

			return elements.Count;
		}

		private int SearchVectorEnd(List<string> elements, int startIndex)
		{
			for (int i = startIndex; i < elements.Count(); i++)
			{
				if (elements[i].EndsWith(OfmlVector<T>.CollectionEndSign))
				{
					return i;
				}
			}

			return elements.Count;
		}
		#endregion
	}
}
