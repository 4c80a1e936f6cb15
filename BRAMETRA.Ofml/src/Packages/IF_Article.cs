/*
 * Declares the article queries a wrapped OFML object answers, covering features, parameters,
 * specifications, text by language and format, program and extended specs.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages
{
    /// <summary>
    /// Each member is tagged through OfmlValue with its OFML symbol.
    /// </summary>
    public enum ArticleTextFormat
    {
        [OfmlValue("@s")]
        ShortText,

        [OfmlValue("@l")]
        LongText
    }

    public interface IF_Article : IOfmlInterface
    {
        string GetArticleFeatures(string language);

        string GetArticleParams();

        string GetArticleSpec();

        string GetArticleText(string language, ArticleTextFormat format);

        Symbol GetProgram();

        string GetXArticleSpec(XArticleSpecType type);
    }
}
