/*
 * Gets and sets the wrapped object's scale vector through the descriptors declared on OffPolygon,
 * calling them directly on MObject.ObjRef.
 */
using X3g.Plugin;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiImport : OiGeometry
    {
        public OiImport(MObject mObject)
            : base(mObject)
        {

        }


        public GeVec3f GetScale()
        {
            return OffPolygon.GetScaleMethod.CallMethode(MObject.ObjRef);
        }

        public void SetScale(GeVec3fArg scale)
        {
            OffPolygon.SetScaleMethod.CallMethode(MObject.ObjRef, scale);
        }
    }
}
