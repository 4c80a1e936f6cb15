/*
 * Typed public contract for turning one raw OFML result string into a T.
 */
namespace BRAMETRA.Ofml.Converters.Result
{
    public interface IResultConverter<T>
    {
        T ConvertResult(string result);
    }
}
