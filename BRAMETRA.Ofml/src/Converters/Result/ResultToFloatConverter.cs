/*
 * Parses a result as an invariant-culture float and rounds it to six decimal places; unparseable
 * input gives 0.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using System;
using System.Globalization;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(float))]
	public class ResultToFloatConverter : IResultConverter, IResultConverter<float>
	{
		#region IResultConverter

		public float ConvertResult(string result)
		{
			if (!float.TryParse(result, NumberStyles.Float, CultureInfo.InvariantCulture, out float parsedValue))
			{
				return 0;
			}

			// The float widens to double for Math.Round and narrows back, so the rounding is only
			// as exact as float's roughly seven significant digits allow.
			return Convert.ToSingle(Math.Round(parsedValue, 6));
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}
}
