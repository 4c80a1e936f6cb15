/*
 * Wraps a meta type object and exposes the string values named alignment, ChID, MTID, manufacturer
 * and series, along with order-group labels, property modes, setup values and child queries. Some
 * calls use descriptors declared here and others use MetaTypeElement's shared ones; all pass the
 * wrapped MObject's reference. It derives from xOiPlElement and also implements
 * IF_CompositeArticle and IF_MetaType.
 */
namespace BRAMETRA.Ofml.Packages.ofml.go
{
    public class GoMetaType : xoi.xOiPlElement, IF_CompositeArticle, IF_MetaType
    {

        /// <summary>
        /// Creates a new Go MetaType instance for a given MetaType MObject.
        /// </summary>
        public GoMetaType(DataTypes.MObject mObject)
            : base(mObject)
        {
            
        }

        public static readonly Method<string> GetAlignmentMethod = new Method<string>("getAlignment");
        public string GetAlignment()
        {
            return GetAlignmentMethod.CallMethode(this.MObject.ObjRef);
        }


        public static readonly Method<string> GetChIDMethod = new Method<string>("getChID");
        public string GetChID()
        {
            return GetChIDMethod.CallMethode(this.MObject.ObjRef);
        }


        /// <summary>
        /// Returns the main child as a bare MObject, as GetPropChildren does, so callers choose the
        /// wrapper class themselves.
        /// </summary>
        public DataTypes.MObject GetMainChild()
        {
            return MetaTypeElement.GetMainChildMethod.CallMethode(this.MObject.ObjRef);
        }


        public static readonly Method<string> GetMTIDMethod = new Method<string>("getMTID");
        public string GetMTID()
        {
            return GetMTIDMethod.CallMethode(this.MObject.ObjRef);
        }


        public static readonly Method<string> GetMTManufacturerMethod = new Method<string>("getMTManufacturer");
        public string GetMTManufacturer()
        {
            return GetMTManufacturerMethod.CallMethode(this.MObject.ObjRef);
        }


        public static readonly Method<string> GetMTSeriesMethod = new Method<string>("getMTSeries");
        public string GetMTSeries()
        {
            return GetMTSeriesMethod.CallMethode(this.MObject.ObjRef);
        }


        public string GetOrderGroupLabel()
        {
            return MetaTypeElement.GetOrderGroupLabelMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Unlike GetOrderGroupLabel, this variant passes a language string as the call's argument
        /// and uses its own descriptor.
        /// </summary>
        public string GetOrderGroupLabel2(string language)
        {
            return MetaTypeElement.GetOrderGroupLabel2Method.CallMethode(MObject.ObjRef, language);
        }

        public static readonly MemberVariable<Symbol> ModeMember = new MemberVariable<Symbol>("mMode");
        /// <summary>
        /// Reads the mMode member variable on each access. There is no setter, so the value cannot
        /// be changed through this wrapper.
        /// </summary>
        public Symbol ProductDataType
        {
            get { return ModeMember.GetMember(this.MObject.ObjRef); }
        }



        public static readonly Method<BRAMETRA.Ofml.DataTypes.MObject[], Symbol> GetPropChildrenMethod = new Method<BRAMETRA.Ofml.DataTypes.MObject[], Symbol>("getPropChildren");
        public DataTypes.MObject[] GetPropChildren(Symbol property)
        {
            return GetPropChildrenMethod.CallMethode(MObject.ObjRef, property);
        }

        public static readonly Method<GoMetaTypePropertyModes, Symbol> GetPropModeMethod = new Method<GoMetaTypePropertyModes, Symbol>("getPropMode");
        /// <summary>
        /// The descriptor's type argument makes the result come back already as
        /// GoMetaTypePropertyModes.
        /// </summary>
        public GoMetaTypePropertyModes GetPropMode(Symbol property)
        {
            return GetPropModeMethod.CallMethode(MObject.ObjRef, property);
        }

        public static readonly Method<GSetupModes> GetSetupMethod = new Method<GSetupModes>("getSetup");
        /// <summary>
        /// GetSetup and GetXSetup use different descriptors with different result types,
        /// GSetupModes and GXSetupModes.
        /// </summary>
        public GSetupModes GetSetup()
        {
            return GetSetupMethod.CallMethode(MObject.ObjRef);
        }

        public static readonly Method<GXSetupModes> GetXSetupMethod = new Method<GXSetupModes>("getXSetup");
        public GXSetupModes GetXSetup()
        {
            return GetXSetupMethod.CallMethode(MObject.ObjRef);
        }


        /// <summary>
        /// This descriptor is untyped and private, and it is read only through ToExpression below,
        /// never through GetMember.
        /// </summary>
        private static readonly MemberVariable MTPropInfosMember = new MemberVariable("mMTPropInfos");
        /// <summary>
        /// Each read builds a new OfmlHash from the member's expression, so repeated reads return
        /// separate hashes.
        /// </summary>
        public DataTypes.OfmlHash MTPropInfos { get { return new DataTypes.OfmlHash(MTPropInfosMember.ToExpression(this.MObject.ObjRef)); } }

        public static readonly Method<bool, Symbol> IsNaPropMethod = new Method<bool, Symbol>("isNAProp");
        public bool IsNaProp(Symbol property)
        {
            return IsNaPropMethod.CallMethode(MObject.ObjRef, property);
        }

        public bool IsOrderPos()
        {
            return MetaTypeElement.IsOrderPosMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Takes the child object itself, not a wrapper, and forwards it as the call's argument
        /// after the parent's reference.
        /// </summary>
        public bool IsMetaSubPos(DataTypes.MObject childObject)
        {
            return MetaTypeElement.IsMetaSubPosMethod.CallMethode(MObject.ObjRef, childObject);
        }
    }

    
}
