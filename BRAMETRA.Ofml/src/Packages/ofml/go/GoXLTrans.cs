namespace BRAMETRA.Ofml.Packages.ofml.go
{
    /// <summary>
    /// X3D Plus Left Translational.
    /// </summary>
    public class GoXLTrans : GoPart
    {
        public GoXLTrans(DataTypes.MObject mObject)
            : base(mObject)
        {
        }

        public static readonly MemberVariable<float> MaxLeftMember = new MemberVariable<float>("mMaxLeft");
        public static readonly MemberVariable<float> MaxRightMember = new MemberVariable<float>("mMaxRight");
        public static readonly MemberVariable<float> DefaultMember = new MemberVariable<float>("mDefault");


        /// <summary>
        /// Limits the movement to the left in cm.
        /// </summary>
        public float MaxLeft
        {
            get { return MaxLeftMember.GetMember(this.MObject.ObjRef); }
            set { MaxLeftMember.SetMember(this.MObject.ObjRef, value); }
        }

        /// <summary>
        /// Maximum movement to the right in cm.
        /// </summary>
        public float MaxRight
        {
            get { return MaxRightMember.GetMember(this.MObject.ObjRef); }
            set { MaxRightMember.SetMember(this.MObject.ObjRef, value); }
        }

        /// <summary>
        /// Default distance the axis is moved in cm.
        /// Must be in between limits given in <see cref="MaxLeft"/>- and <see cref="MaxRight"/>-parameter.
        /// </summary>
        public float Default
        {
            get { return DefaultMember.GetMember(this.MObject.ObjRef); }
            set { DefaultMember.SetMember(this.MObject.ObjRef, value); }
        }

    }
}
