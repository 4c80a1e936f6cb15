/*
 * Exposes the single size member of the wrapped geometry object as a read-write float property. It
 * reads and writes the live value through MObject.ObjRef with no caching or validation.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages.ofml.go
{

    public class GoIGeometryCubes : OiGeometry
    {
        public GoIGeometryCubes(MObject mObject)
            : base(mObject)
        {

        }


        public static readonly MemberVariable<float> SizeMember = new MemberVariable<float>("mSize");
        public float Size
        {
            get
            {
                return SizeMember.GetMember(MObject.ObjRef);
            }
            set
            {
                SizeMember.SetMember(MObject.ObjRef, value);
            }
        }
    }
}
