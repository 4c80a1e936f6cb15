/*
 * Maps the OFML property state codes -1, 0 and 1 to PropertyState, and any other text to null.
 */
using BRAMETRA.Ofml.Packages.brametra.found;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(PropertyState?))]
    public class ResultToNullablePropertyStateConverter : IResultConverter<PropertyState?>, Internal.IResultConverter
    {
        public PropertyState? ConvertResult(string result)
        {
            // Matching is exact with no trimming, so " 1", "1.0" and "NULL" all return null.
            switch (result)
            {
                case "-1":
                    return PropertyState.Invisible;
                case "0":
                    return PropertyState.Visible;
                case "1":
                    return PropertyState.Editable;
                default:
                    return null;
            }
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
