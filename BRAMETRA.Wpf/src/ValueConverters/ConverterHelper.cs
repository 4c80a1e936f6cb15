namespace BRAMETRA.Wpf.ValueConverters
{
    public static class ConverterHelper
    {
        /// <summary>
        /// A bool as is, a string as parsed; anything else is false.
        /// </summary>
        public static bool GetBoolValue(object value)
        {
            return value is bool b ? b : bool.TryParse(value as string, out var parsed) && parsed;
        }
    }
}
