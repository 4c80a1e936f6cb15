/*
 * Parses a result as an invariant-culture double and rounds it to six decimal places, so "1.5"
 * parses but "1,5" does not.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using System;
using System.Globalization;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(double))]
	public class ResultToDoubleConverter : IResultConverter, IResultConverter<double>
	{
		#region IResultConverter

		public double ConvertResult(string result)
		{
			if (!double.TryParse(result, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsedValue))
			{
				// Unparseable input, null included, gives 0, which a caller cannot tell apart from
				// a real zero.
				return 0;
			}

			return Math.Round(parsedValue, 6);
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}
}
