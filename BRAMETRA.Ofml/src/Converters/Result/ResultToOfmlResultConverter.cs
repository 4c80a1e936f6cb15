/*
 * Passes the raw result text unchanged to the OfmlResult constructor; unlike the MObject and
 * Symbol converters, it makes no NULL check.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(OfmlResult))]
    public class ResultToOfmlResultConverter : IResultConverter<OfmlResult>, Internal.IResultConverter
    {
        public OfmlResult ConvertResult(string result)
        {
            return new OfmlResult(result);
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
