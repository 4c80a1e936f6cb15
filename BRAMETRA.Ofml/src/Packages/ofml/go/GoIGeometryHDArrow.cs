/*
 * Exposes three float members of the wrapped geometry object as read-write properties: length,
 * radius and ratio. Each accessor goes through a static MemberVariable descriptor to
 * MObject.ObjRef, so every read returns the object's current value. No relation between the three
 * values is enforced here.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages.ofml.go
{

    public class GoIGeometryHDArrow : OiGeometry
    {
        public GoIGeometryHDArrow(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// Member names are plain strings, so a mismatch with the wrapped object shows up only at
        /// run time.
        /// </summary>
        public static readonly MemberVariable<float> LengthMember = new MemberVariable<float>("mLength");
        public float Length
        {
            get
            {
                return LengthMember.GetMember(MObject.ObjRef);
            }
            set
            {
                LengthMember.SetMember(MObject.ObjRef, value);
            }
        }

        public static readonly MemberVariable<float> RadiusMember = new MemberVariable<float>("mRadius");
        public float Radius
        {
            get
            {
                return RadiusMember.GetMember(MObject.ObjRef);
            }
            set
            {
                RadiusMember.SetMember(MObject.ObjRef, value);
            }
        }

        /// <summary>
        /// Written through unchanged; no range is imposed on the ratio value.
        /// </summary>
        public static readonly MemberVariable<float> RatioMember = new MemberVariable<float>("mRatio");
        public float Ratio
        {
            get
            {
                return RatioMember.GetMember(MObject.ObjRef);
            }
            set
            {
                RatioMember.SetMember(MObject.ObjRef, value);
            }
        }
    }
}
