/*
 * Wraps a raw OFML object reference in an MObject, mapping the literal NULL to a null reference.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(MObject))]
    public class ResultToMObjectConverter : IResultConverter<MObject>, Internal.IResultConverter
    {
        public MObject ConvertResult(string result)
        {
            // The check is exact and case-sensitive, so "null" or " NULL" still produce an
            // MObject.
            if (result == "NULL")
                return null;

            return new MObject(result);
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
