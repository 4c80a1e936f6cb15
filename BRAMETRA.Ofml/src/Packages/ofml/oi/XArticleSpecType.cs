/*
 * Kinds of extended article specification for IF_Article.GetXArticleSpec, each tagged with its
 * OFML symbol.
 */
namespace BRAMETRA.Ofml.Packages.ofml.oi
{
    public enum XArticleSpecType
    {
        [OfmlValue("@Base")]
        Base,

        [OfmlValue("@VarCode")]
        VarCode,

        [OfmlValue("@OFMLVarCode")]
        OfmlVarCode,

        [OfmlValue("@Final")]
        Final
    }
}
