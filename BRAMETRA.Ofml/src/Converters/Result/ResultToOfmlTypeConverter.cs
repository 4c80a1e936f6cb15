/*
 * Creates an OfmlType from the raw result text as is; there is no NULL check, so the literal NULL
 * reaches the constructor too.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(OfmlType))]
    public class ResultToOfmlTypeConverter : IResultConverter<OfmlType>, Internal.IResultConverter
    {
        public OfmlType ConvertResult(string result)
        {
            return new OfmlType(result);
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
