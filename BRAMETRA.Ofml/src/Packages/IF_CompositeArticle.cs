namespace BRAMETRA.Ofml.Packages
{
    public interface IF_CompositeArticle : IF_Article
    {
    }
}
