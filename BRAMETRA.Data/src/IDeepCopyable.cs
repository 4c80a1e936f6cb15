namespace BRAMETRA.Data
{
    /// <summary>
    /// Creates a copy that shares no mutable state with the original.
    /// </summary>
    public interface IDeepCopyable<out T>
    {
        T DeepCopy();
    }
}
