/*
 * Gets and sets the length and radius of the wrapped object through the descriptors declared on
 * Cylinder. No availability check is made, so each call goes straight to MObject.ObjRef.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiCylinder : OiGeometry
    {
        public OiCylinder(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// Returns whatever the Cylinder descriptor yields; there is no fallback value here.
        /// </summary>
        public float GetLength()
        {
            return Cylinder.GetLengthMethod.CallMethode(MObject.ObjRef);
        }

        public float GetRadius()
        {
            return Cylinder.GetRadiusMethod.CallMethode(MObject.ObjRef);
        }

        public void SetLength(float length)
        {
            Cylinder.SetLengthMethod.CallMethode(MObject.ObjRef, length);
        }

        public void SetRadius(float radius)
        {
            Cylinder.SetRadiusMethod.CallMethode(MObject.ObjRef, radius);
        }
    }
}
