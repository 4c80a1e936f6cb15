/*
 * Converts OFML vector and list results in two steps: the text is split into element strings, and
 * each element goes through the converter registered for its type. The generic bases do this work
 * but carry no ResultConversion attribute. Each closed subclass names one concrete collection type
 * so the registry can store it. Supporting a new element type needs two registrations: an element
 * converter for T and an attributed closed subclass for the collection type.
 */
using BRAMETRA.Ofml.Converters.Result.Internal;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.found;
using System.Linq;

namespace BRAMETRA.Ofml.Converters.Result
{
    /// <summary>
    /// Registering this open base directly would throw because it has no ResultConversion
    /// attribute; register a closed, attributed subclass instead.
    /// </summary>
    public class ResultToOfmlVectorConverter<T> : IResultConverter<OfmlVector<T>>, Internal.IResultConverter
    {
        public OfmlVector<T> ConvertResult(string result)
        {
            // early exit: NULL is returned if OFML expression was invalid
            if (result == "NULL")
                return null;

            // The lookup runs on every call. An unregistered T, or a registered converter that
            // does not implement IResultConverter<T>, leaves null after the cast.
            var converter = BuiltInConverters.GetResultConverterForType<T>() as IResultConverter<T>;

            // This check comes after the NULL test, so "NULL" returns null even when T has no
            // converter.
            if (converter == null)
                throw new System.NotSupportedException($"Underlaying type '{typeof(T)}' of '{typeof(OfmlVector<>)}' is not supported. No converter available. Please provide a custom converter.");

            var vector = new OfmlVector<string>(result);

            // Elements keep their order and each follows its element converter's rules; with T =
            // string, a quoted element loses its quotes and an element reading NULL becomes null.
            return new OfmlVector<T>(vector.Select(x => converter.ConvertResult(x)));
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }

    /// <summary>
    /// Needs its own attribute because the registry reads attributes without inheritance.
    /// </summary>
    [ResultConversion(typeof(OfmlVector<OfmlResult>))]
    public class ResultToOfmlVectorConverterOfOfmlResult : ResultToOfmlVectorConverter<OfmlResult>
    {
    }

    [ResultConversion(typeof(OfmlVector<float>))]
    public class ResultToOfmlVectorConverterOfFloat : ResultToOfmlVectorConverter<float>
    {
    }

    [ResultConversion(typeof(OfmlVector<int>))]
    public class ResultToOfmlVectorConverterOfInt : ResultToOfmlVectorConverter<int>
    {
    }

    [ResultConversion(typeof(OfmlVector<string>))]
    public class ResultToOfmlVectorConverterOfString : ResultToOfmlVectorConverter<string>
    {
    }

    [ResultConversion(typeof(OfmlVector<Symbol>))]
    public class ResultToOfmlVectorConverterOfSymbol : ResultToOfmlVectorConverter<Symbol>
    {
    }

    /// <summary>
    /// Same steps as the vector converter, but the text is split with OfmlList parsing instead of
    /// OfmlVector.
    /// </summary>
    public class ResultToOfmlListConverter<T> : IResultConverter<OfmlList<T>>, Internal.IResultConverter
    {
        public OfmlList<T> ConvertResult(string result)
        {
            // early exit: NULL is returned if OFML expression was invalid
            if (result == "NULL")
                return null;

            var converter = BuiltInConverters.GetResultConverterForType<T>() as IResultConverter<T>;

            if (converter == null)
                throw new System.NotSupportedException($"Underlaying type '{typeof(T)}' of '{typeof(OfmlList<>)}' is not supported. No converter available. Please provide a custom converter.");

            var vector = new OfmlList<string>(result);

            return new OfmlList<T>(vector.Select(x => converter.ConvertResult(x)));
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }

    [ResultConversion(typeof(OfmlList<OfmlResult>))]
    public class ResultToOfmlListConverterOfOfmlResult : ResultToOfmlListConverter<OfmlResult>
    {
    }

    [ResultConversion(typeof(OfmlList<float>))]
    public class ResultToOfmlListConverterOfFloat : ResultToOfmlListConverter<float>
    {
    }

    [ResultConversion(typeof(OfmlList<int>))]
    public class ResultToOfmlListConverterOfInt : ResultToOfmlListConverter<int>
    {
    }

    [ResultConversion(typeof(OfmlList<string>))]
    public class ResultToOfmlListConverterOfString : ResultToOfmlListConverter<string>
    {
    }

    [ResultConversion(typeof(OfmlList<Symbol>))]
    public class ResultToOfmlListConverterOfSymbol : ResultToOfmlListConverter<Symbol>
    {
    }

    /// <summary>
    /// Each element comes from ResultToOfmlTypeConverter, which does not map NULL to null.
    /// </summary>
    [ResultConversion(typeof(OfmlList<OfmlType>))]
    public class ResultToOfmlListConverterOfOfmlType : ResultToOfmlListConverter<OfmlType>
    {
    }
}
