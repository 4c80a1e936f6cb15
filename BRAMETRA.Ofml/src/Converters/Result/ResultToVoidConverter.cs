using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Converters.Result
{
    /// <summary>
    /// Ignores the result text and always returns the shared OfmlVoid.Instance, for calls that
    /// produce no value.
    /// </summary>
    [Internal.ResultConversion(typeof(OfmlVoid))]
    public class ResultToVoidConverter : IResultConverter<OfmlVoid>, Internal.IResultConverter
    {
        public OfmlVoid ConvertResult(string result)
        {
            return OfmlVoid.Instance;
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
