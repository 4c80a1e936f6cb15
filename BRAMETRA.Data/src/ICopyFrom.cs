namespace BRAMETRA.Data
{
    /// <summary>
    /// Takes over the values of a source object.
    /// </summary>
    public interface ICopyFrom<in T>
    {
        void CopyFrom(T source);
    }
}
