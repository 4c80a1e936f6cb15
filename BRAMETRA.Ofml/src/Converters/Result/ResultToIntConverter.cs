/*
 * Parses a result as an invariant-culture integer and returns 0 when parsing fails.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using System.Globalization;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
	[ResultConversion(typeof(int))]
	public class ResultToIntConverter : IResultConverter, IResultConverter<int>
	{
		#region IResultConverter

		public int ConvertResult(string result)
		{
			// NumberStyles.Integer allows surrounding whitespace and a sign but no decimal point,
			// so "3.0" and out-of-range text such as "9999999999" both give 0.
			if (!int.TryParse(result, NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsedValue))
			{
				return 0;
			}

			return parsedValue;
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}
}
