/*
 * Exposes the width, height and depth members of the wrapped geometry object as read-write float
 * properties. Each get and set goes straight to MObject.ObjRef through a static MemberVariable
 * descriptor, so values are never cached. The three dimensions are independent, and no check is
 * made on sign or size.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages.ofml.go
{

    public class GoIGeometryBlock : OiGeometry
    {
        public GoIGeometryBlock(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// The descriptor is resolved by the member name string, which must match the wrapped
        /// object's member exactly.
        /// </summary>
        public static readonly MemberVariable<float> WidthMember = new MemberVariable<float>("mWidth");
        public float Width
        {
            get
            {
                return WidthMember.GetMember(MObject.ObjRef);
            }
            set
            {
                WidthMember.SetMember(MObject.ObjRef, value);
            }
        }

        public static readonly MemberVariable<float> HeightMember = new MemberVariable<float>("mHeight");
        public float Height
        {
            get
            {
                return HeightMember.GetMember(MObject.ObjRef);
            }
            set
            {
                HeightMember.SetMember(MObject.ObjRef, value);
            }
        }

        public static readonly MemberVariable<float> DepthMember = new MemberVariable<float>("mDepth");
        public float Depth
        {
            get
            {
                return DepthMember.GetMember(MObject.ObjRef);
            }
            set
            {
                DepthMember.SetMember(MObject.ObjRef, value);
            }
        }
    }
}
