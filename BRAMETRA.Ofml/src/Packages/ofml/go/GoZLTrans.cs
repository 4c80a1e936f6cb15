namespace BRAMETRA.Ofml.Packages.ofml.go
{
    /// <summary>
    /// X3D Plus  Longitudinal Translational.
    /// </summary>
    public class GoZLTrans : GoPart
    {
        public GoZLTrans(DataTypes.MObject mObject)
            : base(mObject)
        {
        }

        public static readonly MemberVariable<float> MaxBackMember = new MemberVariable<float>("mMaxBack");
        public static readonly MemberVariable<float> MaxFrontMember = new MemberVariable<float>("mMaxFront");
        public static readonly MemberVariable<float> DefaultMember = new MemberVariable<float>("mDefault");

        /// <summary>
        /// Limits the movement to the back in cm.
        /// </summary>
        public float MaxBack
        {
            get { return MaxBackMember.GetMember(this.MObject.ObjRef); }
            set { MaxBackMember.SetMember(this.MObject.ObjRef, value); }
        }

        /// <summary>
        /// Maximum movement to the front in cm.
        /// </summary>
        public float MaxFront
        {
            get { return MaxFrontMember.GetMember(this.MObject.ObjRef); }
            set { MaxFrontMember.SetMember(this.MObject.ObjRef, value); }
        }

        /// <summary>
        /// Default distance the axis is moved in cm.
        /// Must be in between limits given in <see cref="MaxBack"/>- and <see cref="MaxFront"/>-parameter.
        /// </summary>
        public float Default
        {
            get { return DefaultMember.GetMember(this.MObject.ObjRef); }
            set { DefaultMember.SetMember(this.MObject.ObjRef, value); }
        }
    }
}
