/*
 * Exposes the fixed text "NULL" through a read-only static property.
 */
namespace BRAMETRA.Data.Ofml
{
    public static class OfmlValues
    {
        public static string Null => "NULL";
    }
}
