/*
 * Implements the article and property interfaces for a wrapped object by calling Method
 * descriptors directly on MObject.ObjRef. Some descriptors are declared here, and others are
 * borrowed from Property2Element and ArticleElement. Unlike Property2Element, no IsAvailable check
 * precedes any call, so there is no fallback value. An unavailable call's outcome depends entirely
 * on CallMethode. Article text is the one call that names a result converter type, which turns the
 * raw result into a string.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.found;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiPlElement : xxScElement, IF_Article, IF_Property, IF_Property2, IF_Complex, IF_Base, IF_MObject
    {
        public OiPlElement(MObject mObject)
            : base(mObject)
        {

        }


        /// <summary>
        /// Descriptors declared here are public and static, so they can be shared like those on
        /// Property2Element.
        /// </summary>
        public static readonly Method<string, Symbol> GetAddStateCodeMethod = new Method<string, Symbol>("getAddStateCode");
        public string GetAddStateCode(Symbol domain)
        {
            return GetAddStateCodeMethod.CallMethode(MObject.ObjRef, domain);
        }


        public static readonly Method<MObject> GetArticleObjMethod = new Method<MObject>("getArticleObj");
        public MObject GetArticleObj()
        {
            return GetArticleObjMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// The generic argument selects ResultToArticleTextConverter to turn the raw call result
        /// into the returned string.
        /// </summary>
        public string GetArticleText(string language, ArticleTextFormat format)
        {
            return ArticleElement.GetArticleTextMethod.CallMethode<Converters.Result.ResultToArticleTextConverter>(MObject.ObjRef, language, format);
        }

        public static readonly Method<string> GetMatPackageMethod = new Method<string>("getMatPackage");
        public string GetMatPackage()
        {
            return GetMatPackageMethod.CallMethode(MObject.ObjRef);
        }

        public OfmlHash GetOdbInfo()
        {
            return null;
        }

        public static readonly Method<string> GetPriceDateMethod = new Method<string>("getPriceDate");
        public string GetPriceDate()
        {
            return GetPriceDateMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Reuses Property2Element's descriptor but skips its availability guard, so there is no
        /// null fallback.
        /// </summary>
        public string GetPropDef2(Symbol property)
        {
            return Property2Element.GetPropDef2Method.CallMethode(MObject.ObjRef, property);
        }

        public string GetPropGroupDescriptions(string language)
        {
            return Property2Element.GetPropGroupDescriptionsMethod.CallMethode(MObject.ObjRef, language);
        }

        public string GetPropName(Symbol property)
        {
            return Property2Element.GetPropNameMethod.CallMethode(MObject.ObjRef, property);
        }

        /// <summary>
        /// Without the guard there is no -1 fallback; the value is whatever the call yields.
        /// </summary>
        public int GetPropPos(Symbol property)
        {
            return Property2Element.GetPropPosMethod.CallMethode(MObject.ObjRef, property);
        }

        public string GetPropSpec(Symbol property)
        {
            return Property2Element.GetPropSpecMethod.CallMethode(MObject.ObjRef, property);
        }

        public Property2State GetPropState2(Symbol property)
        {
            return Property2Element.GetPropState2Method.CallMethode(MObject.ObjRef, property);
        }

        public OfmlResult GetPropValue2(Symbol property)
        {
            return Property2Element.GetPropValue2Method.CallMethode(MObject.ObjRef, property);
        }

        /// <summary>
        /// The type argument selects which article specification the call returns.
        /// </summary>
        public string GetXArticleSpec(XArticleSpecType type)
        {
            return ArticleElement.GetXArticleSpecMethod.CallMethode(MObject.ObjRef, type);
        }

        /// <summary>
        /// Forwards unconditionally; unlike Property2Element.SetPropState2, it does not skip the
        /// call when it is unavailable.
        /// </summary>
        public void SetPropState2(Symbol property, Property2State state)
        {
            Property2Element.SetPropState2Method.CallMethode(MObject.ObjRef, property, state);
        }
    }
}
