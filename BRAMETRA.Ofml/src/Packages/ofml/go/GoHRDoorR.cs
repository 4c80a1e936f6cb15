/*
 * Exposes Min, Max, Start and LamellaWidth of the wrapped object as read-write float properties.
 * Each accessor forwards through a static MemberVariable descriptor to MObject.ObjRef, so values
 * come from the object on every read and are never held here.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.go
{

    public class GoHRDoorR : GoPart
    {
        public GoHRDoorR(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// Names like this one are strings resolved against the wrapped object, so renaming the C#
        /// property does not affect which member is accessed.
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

        /// <summary>
        /// No range check against Min and Max is made; the value is written as given.
        /// </summary>
        public static readonly MemberVariable<float> StartMember = new MemberVariable<float>("mStart");
        public float Start
        {
            get
            {
                return StartMember.GetMember(MObject.ObjRef);
            }
            set
            {
                StartMember.SetMember(MObject.ObjRef, value);
            }
        }

        /// <summary>
        /// Exposes width only; there is no LamellaHeight member.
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
    }
}
