/*
 * Wraps a sphere geometry whose one property, Width, reads and writes the mWidth member variable
 * of the referenced object on every access, and this wrapper keeps no copy of the value.
 */
using BRAMETRA.Ofml.DataTypes;


namespace BRAMETRA.Ofml.Packages.ofml.go
{
    /// <summary>
    /// Geometry sphere
    /// </summary>
    public class GoIGeometrySphere : BRAMETRA.Ofml.Packages.ofml.oi.OiGeometry
    {
        public GoIGeometrySphere(MObject mObject)
            : base(mObject)
        {

        }

        public static readonly MemberVariable<float> WidthMember = new MemberVariable<float>("mWidth");
        public float Width
        {
            get { return WidthMember.GetMember(MObject.ObjRef); }
            set { WidthMember.SetMember(MObject.ObjRef, value); }
        }


    }
}
