/*
 * Untyped form of the converter contract, letting the registry hold converters of different result
 * types in one dictionary.
 */
namespace BRAMETRA.Ofml.Converters.Result.Internal
{
    interface IResultConverter
    {
        object ConvertResult(string result);
    }
}
