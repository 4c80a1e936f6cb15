/*
 * Splits a space-separated result into tokens and converts each one with ResultToMObjectConverter,
 * keeping their order.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using BRAMETRA.Ofml.DataTypes;
using System;
using System.Linq;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(MObject[]))]
    public class ResultToMObjectArrayConverter : IResultConverter, IResultConverter<MObject[]>
	{
		#region IResultConverter

		public MObject[]? ConvertResult(string result)
		{
			if (result == "NULL" || string.IsNullOrWhiteSpace(result))
			{
				// NULL, null and blank input give an empty array rather than null.
				return new MObject[0];
			}

			ResultToMObjectConverter mObjectConverter = new ResultToMObjectConverter();

			// RemoveEmptyEntries drops runs of spaces, so "a  b" yields two elements.
			return result.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => mObjectConverter.ConvertResult(x)).ToArray();
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}
}
