/*
 * Reads an OFML result as a boolean, where only the text 1 means true.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(bool))]
    public class ResultToBoolConverter : IResultConverter<bool>, Internal.IResultConverter
    {
        public bool ConvertResult(string result)
        {
            // Surrounding whitespace is trimmed, so " 1 " gives true, while "NULL", "true" or
            // "1.0" give false; a null string throws from Trim.
            if (result.Trim().Equals("1"))
                return true;
            else
                return false;
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
