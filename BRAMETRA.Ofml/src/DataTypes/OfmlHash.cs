/*
 * Exposes an OFML hash held as an OfmlExpression. Key checks, emptiness, size and removal call
 * named hash methods on that expression. Indexing builds the expression text followed by [key] and
 * evaluates it.
 */
using System;
using System.Globalization;

namespace BRAMETRA.Ofml.DataTypes
{
	public sealed class OfmlHash
	{
		internal OfmlHash(OfmlExpression hashExpression)
		{
			HashExpression = hashExpression;
		}

		#region Public methods

		public bool ContainsKey(Symbol key)
		{
			return HasKeyMethod.CallMethode(HashExpression, key);
		}

		public bool IsEmpty()
		{
			return EmptyMethod.CallMethode(HashExpression);
		}

		public void Remove(Symbol key)
		{
			RemoveMethod.CallMethode(HashExpression, key);
		}

		public bool TryGetValue(Symbol key, out object value)
		{
			// The value is preset to OfmlVoid.Instance, so it is non-null even for a missing key.
			// A found key costs two evaluations: hasKey, then the indexer.
			value = OfmlVoid.Instance;

			if (!ContainsKey(key))
			{
				return false;
			}

			value = this[key];

			return true;
		}
		#endregion

		#region Properties

		public object this[Symbol key]
		{
			get
			{
				OfmlExpression getExpression = new OfmlExpression($"{HashExpression}[{key}]");

				return getExpression.Eval().Result;
			}

			set
			{
				// The value is formatted with invariant culture and spliced into the expression
				// text unquoted, so 1.5 becomes "= 1.5" and a string value goes in as its raw
				// text.
				OfmlExpression setExpression = new OfmlExpression($"{HashExpression}[{key}] = {Convert.ToString(value, CultureInfo.InvariantCulture)}");

				setExpression.Eval();
			}
		}

		/// <summary>
		/// Each read evaluates size again; nothing is cached.
		/// </summary>
		public int Count => SizeMethod.CallMethode(HashExpression);
		
		private OfmlExpression HashExpression { get; }

		#endregion

		#region Fields

		private static readonly Method<bool> EmptyMethod = new Method<bool>("empty");
		private static readonly Method<bool, Symbol> HasKeyMethod = new Method<bool, Symbol>("hasKey");
		private static readonly Method<OfmlList<Symbol>> KeysMethod = new Method<OfmlList<Symbol>>("keys");
		private static readonly Method<OfmlVoid, Symbol> RemoveMethod = new Method<OfmlVoid, Symbol>("remove");
		private static readonly Method<int> SizeMethod = new Method<int>("size");
		private static readonly Method<OfmlList<object>> ValuesMethod = new Method<OfmlList<object>>("values");
		#endregion
	}
}
