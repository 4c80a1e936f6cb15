/*
 * Turns a string into a display label, checking in order: null gives "null", empty gives "Empty",
 * non-empty whitespace-only text gives "whitespace(s)", and any other text is returned as is.
 */
namespace BRAMETRA.Data
{
    public static class ConvertTo
    {
        public static string ToString(string value)
        {
            if (value == null)
            {
                return "null";
            }

            if (string.IsNullOrEmpty(value))
            {
                return "Empty";
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                return "whitespace(s)";
            }

            return value;
        }
    }
}
