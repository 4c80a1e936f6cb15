/*
 * Wraps an OFML symbol result in a Symbol, returning null for the exact text NULL; any other text
 * goes to the Symbol constructor unchanged.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(Symbol))]
    public class ResultToSymbolConverter : IResultConverter<Symbol>, Internal.IResultConverter
    {
        public Symbol ConvertResult(string result)
        {
            if (result == "NULL")
                return null;

            return new Symbol(result);
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
