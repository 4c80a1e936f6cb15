/*
 * Parses a bracketed three-element vector such as "[1.5, 2, -3]" into a GeVec3f, converting each
 * element with ResultToFloatConverter.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using BRAMETRA.Ofml.DataTypes;
using X3g.Plugin;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(GeVec3f))]
	public class ResultToGeVec3fConverter :  IResultConverter, IResultConverter<GeVec3f>
	{
		#region IResultConverter

		public GeVec3f ConvertResult(string result)
		{
			if (!OfmlVector<string>.IsValidVector(result))
			{
				// Invalid text and wrong element counts both give a default-constructed GeVec3f
				// instead of null, unlike the bounding-box and matrix converters.
				return new GeVec3f();
			}

			OfmlVector<string> list = new OfmlVector<string>(result);

			if (list.Count != 3)
			{
				return new GeVec3f();
			}

			ResultToFloatConverter converterToFloat = new ResultToFloatConverter();

			// Each unparseable element becomes 0 on its own.
			float x = converterToFloat.ConvertResult(list[0]);
			float y = converterToFloat.ConvertResult(list[1]);
			float z = converterToFloat.ConvertResult(list[2]);

			return new GeVec3f(x, y, z);
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}
}
