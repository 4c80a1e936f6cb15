/*
 * Turns a numeric result into a value of enum T by parsing it with ResultToIntConverter and
 * casting the number. Each closed subclass below binds the generic converter to one enum and
 * carries the ResultConversion attribute that names it.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.Ofml.Packages.ofml.oi;
using System;
using BRAMETRA.Ofml.Packages.brametra.found;

#nullable enable

namespace BRAMETRA.Ofml.Converters.Result
{
	public class ResultToEnumConverter<T> : IResultConverter, IResultConverter<T> where T : Enum
	{
		#region IResultConverter

		public T ConvertResult(string result)
		{
			if (result == "NULL")
			{
				// The literal NULL maps to default(T), the enum's zero value, which is also what
				// unparseable text yields.
				return default;
			}

			ResultToIntConverter intConverter = new ResultToIntConverter();

			int convertedEnum = intConverter.ConvertResult(result);

			// Enum.ToObject does not check that the number is a defined member, so "7" for an enum
			// with no 7 still yields (T)7.
			return (T)Enum.ToObject(typeof(T), convertedEnum);
		}

		object IResultConverter.ConvertResult(string result)
		{
			return ConvertResult(result);
		}
		#endregion
	}

	[ResultConversion(typeof(Axes))]
	public class ResultToEnumConverterOfAxes : ResultToEnumConverter<Axes>
	{
	}

	[ResultConversion(typeof(GSetupModes))]
	public class ResultToEnumConverterOfGSetupModes : ResultToEnumConverter<GSetupModes>
	{
	}

	[ResultConversion(typeof(GXSetupModes))]
	public class ResultToEnumConverterOfGXSetupModes : ResultToEnumConverter<GXSetupModes>
	{
	}

	[ResultConversion(typeof(GoMetaTypePropertyModes))]
	public class ResultToEnumConverterOfGoMetaTypePropertyModes : ResultToEnumConverter<GoMetaTypePropertyModes>
	{
	}

	[ResultConversion(typeof(Property2State))]
	public class ResultToEnumConverterOfProperty2State : ResultToEnumConverter<Property2State>
	{
	}

	[ResultConversion(typeof(CutableMode))]
	public class ResultToEnumConverterOfCutableMode : ResultToEnumConverter<CutableMode>
	{
	}
}
