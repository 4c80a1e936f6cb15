/*
 * Parses a bounding box written as two coordinate triples into a pair of GeVec3f. The first three
 * numbers form the first vector and the last three the second. Any other count of comma-separated
 * pieces gives null.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using System;
using System.Linq;
using X3g.Plugin;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
	[ResultConversion(typeof(Tuple<GeVec3f, GeVec3f>))]
	public class ResultToBoundingBoxConverter : IResultConverter<Tuple<GeVec3f, GeVec3f>>
	{
		#region IResultConverter

		public Tuple<GeVec3f, GeVec3f>? ConvertResult(string result)
		{
			string[] parts = result.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

			if (parts.Count() != 6)
			{
				return null;
			}

			// Brackets and spaces are trimmed from each piece, so "[[0, 0, 0], [1, 2, 3]]" yields
			// 0, 0, 0 and 1, 2, 3. A piece that still fails to parse becomes 0 through
			// ResultToFloatConverter.
			string x1 = parts[0].Trim(_CharsToTrim);
			string y1 = parts[1].Trim(_CharsToTrim);
			string z1 = parts[2].Trim(_CharsToTrim);

			string x2 = parts[3].Trim(_CharsToTrim);
			string y2 = parts[4].Trim(_CharsToTrim);
			string z2 = parts[5].Trim(_CharsToTrim);

			ResultToFloatConverter floatConverter = new ResultToFloatConverter();

			GeVec3f vec1 = new GeVec3f
			{
				x = floatConverter.ConvertResult(x1),
				y = floatConverter.ConvertResult(y1),
				z = floatConverter.ConvertResult(z1)
			};

			GeVec3f vec2 = new GeVec3f
			{
				x = floatConverter.ConvertResult(x2),
				y = floatConverter.ConvertResult(y2),
				z = floatConverter.ConvertResult(z2)
			};

			return new Tuple<GeVec3f, GeVec3f>(vec1, vec2);
		}
		#endregion

		private static readonly char[] _CharsToTrim = new char[] { '[', ']', ' ' };
	}
}
