/*
 * Exposes Min, Max, LamellaWidth and LamellaHeight of the wrapped object as read-write float
 * properties. There is no Start member. Every accessor reads or writes the live member through
 * MObject.ObjRef via a static MemberVariable descriptor, so nothing is buffered in this wrapper.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.go
{

    public class GoHRDoorLP : GoPart
    {
        public GoHRDoorLP(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// Descriptors are static and shared across instances; only the object reference passed at
        /// call time differs.
        /// </summary>
        public static readonly MemberVariable<float> MinMember = new MemberVariable<float>("mMin");
        public float Min
        {
            get
            {
                return MinMember.GetMember(MObject.ObjRef);
            }
            set
            {
                MinMember.SetMember(MObject.ObjRef, value);
            }
        }

        /// <summary>
        /// Setting Max is not checked against Min; any float is forwarded as is.
        /// </summary>
        public static readonly MemberVariable<float> MaxMember = new MemberVariable<float>("mMax");
        public float Max
        {
            get
            {
                return MaxMember.GetMember(MObject.ObjRef);
            }
            set
            {
                MaxMember.SetMember(MObject.ObjRef, value);
            }
        }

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

        /// <summary>
        /// Both lamella dimensions are set independently; changing one does not touch the other.
        /// </summary>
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
