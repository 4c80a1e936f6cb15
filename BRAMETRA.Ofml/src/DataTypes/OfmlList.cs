/*
 * An OFML list literal written between "@(" and ")", e.g. "@(1, 2)", with all parsing and
 * formatting inherited from OfmlCollection.
 */
using System.Collections.Generic;

#nullable enable

namespace BRAMETRA.Ofml.DataTypes
{
	public sealed class OfmlList<T> : OfmlCollection<T>
	{
		#region Contructor

		public OfmlList()
		{
		}

		public OfmlList(int capacity) : base(capacity)
		{
		}

		public OfmlList(IEnumerable<T> collection) : base(collection)
		{
		}

		public OfmlList(string ofmlCollection) : base(ofmlCollection)
		{
		}

		public OfmlList(params T[] elements) : base(elements)
		{
		}
		#endregion

		/// <summary>
		/// The markers are static, so OfmlCollection's constructor can read them before this
		/// constructor runs. SplitCollection also uses them to spot nested lists.
		/// </summary>
		internal static readonly string CollectionStartSign = "@(";
		protected override string CollectionStartString => CollectionStartSign;
		
		internal static readonly string CollectionEndSign = ")";
		protected override string CollectionEndString => CollectionEndSign;
	}
}
