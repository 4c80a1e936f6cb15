/*
 * Gets and sets the radius of the wrapped object through the radius descriptors declared on
 * Cylinder, calling them directly on MObject.ObjRef.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiSphere : OiGeometry
    {
        public OiSphere(MObject mObject)
            : base(mObject)
        {

        }


        public float GetRadius()
        {
            return Cylinder.GetRadiusMethod.CallMethode(MObject.ObjRef);
        }

        public void SetRadius(float radius)
        {
            Cylinder.SetRadiusMethod.CallMethode(MObject.ObjRef, radius);
        }
    }
}
