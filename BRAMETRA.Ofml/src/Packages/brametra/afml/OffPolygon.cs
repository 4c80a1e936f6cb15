/*
 * Wraps a polygon object and exposes its scale, read as a GeVec3f and written through a
 * GeVec3fArg. It uses two descriptors declared here for the getScale and setScale methods on the
 * object that the wrapped MObject references.
 */
using X3g.Plugin;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class OffPolygon : Primitive
    {

        public OffPolygon(DataTypes.MObject mObject)
            : base(mObject)
        {

        }

        public static readonly Method<GeVec3f> GetScaleMethod = new Method<GeVec3f>("getScale");
        public X3g.Plugin.GeVec3f GetScale()
        {
            return GetScaleMethod.CallMethode(MObject.ObjRef);
        }

        public static readonly Method<OfmlVoid, GeVec3fArg> SetScaleMethod = new Method<OfmlVoid, GeVec3fArg>("setScale");
        public void SetScale(GeVec3fArg dimensions)
        {
            SetScaleMethod.CallMethode(MObject.ObjRef, dimensions);
        }
    }
}
