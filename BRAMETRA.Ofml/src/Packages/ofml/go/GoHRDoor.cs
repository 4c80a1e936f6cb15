/*
 * Exposes the wrapped object's lamella width and height as read-write float properties. Every get
 * and set goes straight to MObject.ObjRef through a static member descriptor, so no value is
 * cached here.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.go
{

    public class GoHRDoor : GoPart
    {
        public GoHRDoor(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// The descriptor is built from the member name alone, so the string must match the wrapped
        /// object's member exactly.
        /// </summary>
        public static readonly MemberVariable<float> LamellaWidthMember = new MemberVariable<float>("mLamellaWidth");
        public float LamellaWidth
        {
            get
            {
                return LamellaWidthMember.GetMember(MObject.ObjRef);
            }
            set
            {
                LamellaWidthMember.SetMember(MObject.ObjRef, value);
            }
        }

        public static readonly MemberVariable<float> LamellaHeightMember = new MemberVariable<float>("mLamellaHeight");
        public float LamellaHeight
        {
            get
            {
                return LamellaHeightMember.GetMember(MObject.ObjRef);
            }
            set
            {
                LamellaHeightMember.SetMember(MObject.ObjRef, value);
            }
        }
    }
}
