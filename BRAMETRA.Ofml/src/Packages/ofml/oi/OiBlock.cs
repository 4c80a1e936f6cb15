/*
 * Reads and writes the wrapped block's dimensions as a GeVec3f through the descriptors declared on
 * Block, calling them directly with no availability check.
 */
using X3g.Plugin;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiBlock : OiGeometry
    {
        public OiBlock(MObject mObject)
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
