namespace BRAMETRA.Data.Ofml
{
    /// <summary>Naming style of a property name, see <see cref="ArticlePropertyPath"/>.</summary>
    public enum PropertyNameForming
    {
        NativeOCD,
        MetaTypeNaProperty
    }
}
