/*
 * Extends xxComplex with one call that fetches the object's origin as a string, through a
 * descriptor declared here for getOrigin.
 */
namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public class xxScElement : xxComplex
    {
        public xxScElement(DataTypes.MObject mObject)
            : base(mObject)
        {

        }

        public static readonly Method<string> GetOriginMethod = new Method<string>("getOrigin");
        public string GetOrigin()
        {
            return GetOriginMethod.CallMethode(MObject.ObjRef);
        }

    }
}
