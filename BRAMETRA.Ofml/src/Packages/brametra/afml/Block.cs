/*
 * Wraps a block object and exposes its dimensions, read as a vector and written through a
 * GeVec3fArg, by calling named methods on the object that the wrapped MObject references.
 */
using BRAMETRA.Ofml.DataTypes;
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Block : Primitive
    {
        public Block(DataTypes.MObject mObject)
            : base(mObject)
        {

        }

        /// <summary>
        /// This descriptor is public and static because Ellipsoid and Frame call it too, so
        /// changing the method name here changes them as well.
        /// </summary>
        public static readonly Method<X3g.Plugin.GeVec3f> GetDimensionsMethod = new Method<X3g.Plugin.GeVec3f>("getDimensions");
        public X3g.Plugin.GeVec3f GetDimensions()
        {
            return GetDimensionsMethod.CallMethode(MObject.ObjRef);
        }

        public static readonly Method<OfmlVoid, GeVec3fArg> SetDimensionsMethod = new Method<OfmlVoid, GeVec3fArg>("setDimensions");
        public void SetDimensions(GeVec3fArg dimensions)
        {
            SetDimensionsMethod.CallMethode(MObject.ObjRef, dimensions);
        }
    }
}
