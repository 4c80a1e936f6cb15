/*
 * Wraps an ellipsoid object whose dimensions are read and written through the descriptors declared
 * on Block, so it calls the same getDimensions and setDimensions methods as a block.
 */
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Ellipsoid : Primitive
    {

        public Ellipsoid(DataTypes.MObject mObject)
            : base(mObject)
        {

        }

        public GeVec3f GetDimensions()
        {
            return Block.GetDimensionsMethod.CallMethode(MObject.ObjRef);
        }

        public void SetDimensions(GeVec3fArg dimensions)
        {
            Block.SetDimensionsMethod.CallMethode(MObject.ObjRef, dimensions);
        }
    }
}
