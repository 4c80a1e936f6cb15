/*
 * An OFML vector literal written between "[" and "]", e.g. "[1, 2, 3]", parsed and formatted by
 * OfmlCollection.
 */
using System.Collections.Generic;

#nullable enable

namespace BRAMETRA.Ofml.DataTypes
{
	public sealed class OfmlVector<T> : OfmlCollection<T>
	{
		#region Constructor

		public OfmlVector()
		{
		}

		public OfmlVector(int capacity) : base(capacity)
		{
		}

		public OfmlVector(IEnumerable<T> collection) : base(collection)
		{
		}

		public OfmlVector(string ofmlCollection) : base(ofmlCollection)
		{
		}

		public OfmlVector(params T[] elements) : base(elements)
		{
		}

		#endregion

		#region Properties
		internal static readonly string CollectionStartSign = "[";
		protected override string CollectionStartString => CollectionStartSign;
		
		internal static readonly string CollectionEndSign = "]";
		protected override string CollectionEndString => CollectionEndSign;

		#endregion

		#region Public methods

		/// <summary>
		/// Checks only the first and last characters, so "[1] [2]" passes. It matches the
		/// constructor's own check, so the converters call it first to return a fallback rather
		/// than hit the ArgumentException.
		/// </summary>
		public static bool IsValidVector(string ofmlVector)
		{
			return ofmlVector.StartsWith(CollectionStartSign) && ofmlVector.EndsWith(CollectionEndSign);
		}

		#endregion
	}
}
