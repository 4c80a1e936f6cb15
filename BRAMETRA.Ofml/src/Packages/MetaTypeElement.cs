/*
 * Extends the composite article wrapper with meta-type queries on an MObject, each guarded by
 * IsAvailable like those of ArticleElement. Queries that return references fall back to null when
 * the member is missing. Boolean queries fall back to false, because && skips the call.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages
{
    public class MetaTypeElement : CompositeArticleElement, IF_MetaType
    {
        public MetaTypeElement(MObject mObject) : base(mObject)
        {
        }

        public static readonly Method<MObject> GetMainChildMethod = new Method<MObject>("getMainChild");
        public static readonly Method<string> GetOrderGroupLabelMethod = new Method<string>("getOrderGroupLabel");
        public static readonly Method<string, string> GetOrderGroupLabel2Method = new Method<string, string>("getOrderGroupLabel2");
        public static readonly Method<bool> IsOrderPosMethod = new Method<bool>("isOrderPos");

        public static readonly Method<bool, MObject> IsMetaSubPosMethod = new Method<bool, MObject>("isMetaSubPos");

        public string GetAddStateCode(Symbol domain)
        {
            // Reuses the descriptor declared on OiPlElement, but availability is still checked
            // against this element's MObject.
            return OiPlElement.GetAddStateCodeMethod.IsAvailable(MObject) ? OiPlElement.GetAddStateCodeMethod.CallMethode(MObject.ObjRef, domain) : null;
        }

        public MObject GetMainChild()
        {
            return GetMainChildMethod.IsAvailable(MObject) ? GetMainChildMethod.CallMethode(MObject.ObjRef) : null;
        }

        public string GetOrderGroupLabel()
        {
            return GetOrderGroupLabelMethod.IsAvailable(MObject) ? GetOrderGroupLabelMethod.CallMethode(MObject.ObjRef) : null;
        }

        public string GetOrderGroupLabel2(string language)
        {
            return GetOrderGroupLabel2Method.IsAvailable(MObject) ? GetOrderGroupLabel2Method.CallMethode(MObject.ObjRef, language) : null;
        }

        public bool IsOrderPos()
        {
            return IsOrderPosMethod.IsAvailable(MObject) && IsOrderPosMethod.CallMethode(MObject.ObjRef);
        }

        public bool IsMetaSubPos(MObject childObject)
        {
            // childObject is an ordinary argument and passes through ConvertArguments: null
            // becomes NULL, and anything else is written by Convert.ToString with the invariant
            // culture.
            return IsMetaSubPosMethod.IsAvailable(MObject) && IsMetaSubPosMethod.CallMethode(MObject.ObjRef, childObject);
        }
    }
}
