/*
 * Builds a GeMatrix from a bracketed vector of exactly sixteen numbers, passing each through
 * ResultToDoubleConverter in string order. Text without enclosing brackets, or with another
 * element count, gives null.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using BRAMETRA.Ofml.DataTypes;
using System.Linq;
using X3g.Plugin;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(GeMatrix))]
	public class ResultToGeMatrixConverter : IResultConverter, IResultConverter<GeMatrix>
	{
		#region IResultConverter

		public GeMatrix? ConvertResult(string result)
		{
			if (!OfmlVector<string>.IsValidVector(result))
			{
				return null;
			}

			OfmlVector<string> list = new OfmlVector<string>(result);

			if (list.Count != 16)
			{
				return null;
			}

			ResultToDoubleConverter doubleConverter = new ResultToDoubleConverter();

			// An element that fails to parse becomes 0 rather than rejecting the matrix.
			return new GeMatrix(list.Select(x => doubleConverter.ConvertResult(x)).ToArray());
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}
}
