/*
 * Adds typeOf as an extension method on MObject. It calls the global typeOf function of the cobra
 * lang package, passing the object itself rather than its ObjRef.
 */
namespace BRAMETRA.Ofml.Packages.cobra.lang
{
    public static class Funcs
    {
        private static readonly GlobalMethod<DataTypes.OfmlType, DataTypes.MObject> typeOfMethode 
            = new GlobalMethod<DataTypes.OfmlType, DataTypes.MObject>("cobra", "lang", "typeOf");
        public static DataTypes.OfmlType typeOf(this DataTypes.MObject mObject)
        {
            return typeOfMethode.CallMethode(mObject);
        }
    }
}
