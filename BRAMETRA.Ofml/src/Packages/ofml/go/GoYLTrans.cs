namespace BRAMETRA.Ofml.Packages.ofml.go
{
    /// <summary>
    /// X3D Plus Height Translational.
    /// </summary>
    public class GoYLTrans : GoPart
    {
        public GoYLTrans(DataTypes.MObject mObject)
            : base(mObject)
        {
        }

        public static readonly MemberVariable<float> MinHeightMember = new MemberVariable<float>("mMinHeight");
        public static readonly MemberVariable<float> MaxHeightMember = new MemberVariable<float>("mMaxHeight");
        public static readonly MemberVariable<float> DefaultMember = new MemberVariable<float>("mDefault");


        /// <summary>
        /// Limits the movement to the bottom in cm.
        /// </summary>
        public float MinHeight
        {
            get { return MinHeightMember.GetMember(this.MObject.ObjRef); }
            set { MinHeightMember.SetMember(this.MObject.ObjRef, value); }
        }

        /// <summary>
        /// Maximum movement to the top in cm.
        /// </summary>
        public float MaxHeight
        {
            get { return MaxHeightMember.GetMember(this.MObject.ObjRef); }
            set { MaxHeightMember.SetMember(this.MObject.ObjRef, value); }
        }

        /// <summary>
        /// Default distance the axis is moved in cm.
        /// Must be in between limits given in <see cref="MinHeight"/>- and <see cref="MaxHeight"/>-parameter.
        /// </summary>
        public float Default
        {
            get { return DefaultMember.GetMember(this.MObject.ObjRef); }
            set { DefaultMember.SetMember(this.MObject.ObjRef, value); }
        }


    }
}
