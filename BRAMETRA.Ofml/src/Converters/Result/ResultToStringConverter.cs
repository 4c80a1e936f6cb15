/*
 * Returns the result text without its surrounding double quotes, and returns null for the literal
 * NULL.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using System;

namespace BRAMETRA.Ofml.Converters.Result
{
    [ResultConversion(typeof(string))]
    public class ResultToStringConverter : IResultConverter<string>, Internal.IResultConverter
    {
        public string ConvertResult(string result)
        {
            if (result == "NULL")
                return null;

            // Trim strips every leading and trailing quote, so a quoted "NULL" gives the text NULL
            // rather than null.
            return result.Trim('\"');
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
