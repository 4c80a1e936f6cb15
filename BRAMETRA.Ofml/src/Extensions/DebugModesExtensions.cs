/*
 * Maps each flag that GetFlags yields for a DebugModes value to the value of its OfmlValue
 * attribute, falling back to a Symbol of the member name.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.Ofml.Extensions
{
	internal static class DebugModesExtensions
	{
		internal static List<object> ToOfmlValues(this DebugModes debugModes)
		{
			return debugModes.GetFlags().Select(x => x.GetOfmlValue() ?? new Symbol(x.ToString())).ToList();
		}
	}
}
