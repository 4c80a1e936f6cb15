/*
 * Adds no members of its own: it joins ArticleElement's article queries to IF_CompositeArticle and
 * is the base of MetaTypeElement.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages
{
    public class CompositeArticleElement : ArticleElement, IF_CompositeArticle
    {
        public CompositeArticleElement(MObject mObject) : base(mObject)
        {
        }
    }
}
