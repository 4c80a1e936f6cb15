/*
 * Wraps an arrow geometry that exposes only Radius. It is bound to the mRadius member variable
 * through a descriptor declared here, separate from the one in GoIGeometryHArrow.
 */
using BRAMETRA.Ofml.DataTypes;


namespace BRAMETRA.Ofml.Packages.ofml.go
{
    public class GoIGeometryVArrow : BRAMETRA.Ofml.Packages.ofml.oi.OiGeometry
    {
        public GoIGeometryVArrow(MObject mObject)
            : base(mObject)
        {

        }

        public static readonly MemberVariable<float> RadiusMember = new MemberVariable<float>("mRadius");
        public float Radius
        {
            get { return RadiusMember.GetMember(MObject.ObjRef); }
            set { RadiusMember.SetMember(MObject.ObjRef, value); }
        }

    }
}
