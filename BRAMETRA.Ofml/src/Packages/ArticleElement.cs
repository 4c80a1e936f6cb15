/*
 * Exposes article queries on an MObject as .NET methods. Each query is a shared static Method
 * descriptor that holds only the member name. A wrapper first asks IsAvailable whether the object
 * has that member, calls it on MObject.ObjRef and converts the reply only when it does, and
 * otherwise returns null.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages
{
    public class ArticleElement : OfmlInterfaceElement, IF_Article
    {
        public ArticleElement(MObject mObject) : base(mObject)
        {
        }

        /// <summary>
        /// These are static and shared by every element, because a descriptor keeps no state beyond
        /// its immutable Name.
        /// </summary>
        public static readonly Method<string, string> GetArticleFeaturesMethod = new Method<string, string>("getArticleFeatures");
        public static readonly Method<string> GetArticleParamsMethod = new Method<string>("getArticleParams");
        public static readonly Method<string> GetArticleSpecMethod = new Method<string>("getArticleSpec");
        public static readonly Method<string, string, ArticleTextFormat> GetArticleTextMethod = new Method<string, string, ArticleTextFormat>("getArticleText");
        public static readonly Method<Symbol> GetProgramMethod = new Method<Symbol>("getProgram");
        public static readonly Method<string, XArticleSpecType> GetXArticleSpecMethod = new Method<string, XArticleSpecType>("getXArticleSpec");

        public string GetArticleFeatures(string language)
        {
            // The availability check is a separate HasMemberMethod evaluation before the call
            // itself, so a query costs two evaluations when the member exists.
            return GetArticleFeaturesMethod.IsAvailable(MObject) ? GetArticleFeaturesMethod.CallMethode(MObject.ObjRef, language) : null;
        }

        public string GetArticleParams()
        {
            return GetArticleParamsMethod.IsAvailable(MObject) ? GetArticleParamsMethod.CallMethode(MObject.ObjRef) : null;
        }

        public string GetArticleSpec()
        {
            return GetArticleSpecMethod.IsAvailable(MObject) ? GetArticleSpecMethod.CallMethode(MObject.ObjRef) : null;
        }

        public string GetArticleText(string language, ArticleTextFormat format)
        {
            // Uses ResultToArticleTextConverter in place of the built-in string converter. The
            // format enum goes through ConvertArg(Enum), so it is sent as the value GetOfmlValue
            // yields or as its number.
            return GetArticleTextMethod.IsAvailable(MObject) ? GetArticleTextMethod.CallMethode<BRAMETRA.Ofml.Converters.Result.ResultToArticleTextConverter>(MObject.ObjRef, language, format) : null;
        }

        public Symbol GetProgram()
        {
            return GetProgramMethod.IsAvailable(MObject) ? GetProgramMethod.CallMethode(MObject.ObjRef) : null;
        }

        public string GetXArticleSpec(XArticleSpecType type)
        {
            return GetXArticleSpecMethod.IsAvailable(MObject) ? GetXArticleSpecMethod.CallMethode(MObject.ObjRef, type) : null;
        }
    }
}
