/*
 * Maps each supported result type to one shared converter instance, so generic callers can turn
 * raw OFML result text into a typed value. The static constructor registers the built-in
 * converters. Registration reads the target type from the ResultConversion attribute on the
 * converter class and stores one new instance under that type. Lookups go through
 * GetResultConverterForType, which the list and vector converters also use to convert each
 * element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BRAMETRA.Ofml.Converters.Result.Internal
{
    static class BuiltInConverters
    {
        /// <summary>
        /// Keyed by the exact target type, so OfmlList&lt;int&gt; and OfmlList&lt;float&gt; need
        /// separate entries.
        /// </summary>
        private static readonly Dictionary<Type, IResultConverter> Converters = new Dictionary<Type, IResultConverter>();

        /// <summary>
        /// Any exception here, such as a duplicate target type or a class without the attribute,
        /// surfaces as a TypeInitializationException on first use and leaves the class unusable.
        /// </summary>
        static BuiltInConverters()
        {
            // Initialize all built-in converters
            RegisterResultConverter<ResultToBoolConverter>();
            RegisterResultConverter<ResultToFloatConverter>();
            RegisterResultConverter<ResultToDoubleConverter>();
            RegisterResultConverter<ResultToGeVec3fConverter>();
            RegisterResultConverter<ResultToGeMatrixConverter>();
            RegisterResultConverter<ResultToIntConverter>();
            RegisterResultConverter<ResultToMObjectConverter>();
            RegisterResultConverter<ResultToMObjectArrayConverter>();
            RegisterResultConverter<ResultToOfmlResultConverter>();
            RegisterResultConverter<ResultToOfmlTypeConverter>();
            RegisterResultConverter<ResultToStringConverter>();
            RegisterResultConverter<ResultToSymbolConverter>();
            RegisterResultConverter<ResultToVoidConverter>();
            RegisterResultConverter<ResultToOfmlListConverterOfOfmlResult>();
            RegisterResultConverter<ResultToOfmlListConverterOfFloat>();
            RegisterResultConverter<ResultToOfmlListConverterOfInt>();
            RegisterResultConverter<ResultToOfmlListConverterOfString>();
            RegisterResultConverter<ResultToOfmlListConverterOfSymbol>();
            RegisterResultConverter<ResultToOfmlListConverterOfOfmlType>();
            RegisterResultConverter<ResultToOfmlVectorConverterOfOfmlResult>();
            RegisterResultConverter<ResultToOfmlVectorConverterOfFloat>();
            RegisterResultConverter<ResultToOfmlVectorConverterOfInt>();
            RegisterResultConverter<ResultToOfmlVectorConverterOfString>();
            RegisterResultConverter<ResultToOfmlVectorConverterOfSymbol>();
            RegisterResultConverter<ResultToEnumConverterOfAxes>();
            RegisterResultConverter<ResultToEnumConverterOfGSetupModes>();
            RegisterResultConverter<ResultToEnumConverterOfGXSetupModes>();
            RegisterResultConverter<ResultToEnumConverterOfGoMetaTypePropertyModes>();
            RegisterResultConverter<ResultToEnumConverterOfProperty2State>();
            RegisterResultConverter<ResultToEnumConverterOfCutableMode>();
            RegisterResultConverter<ResultToNullablePropertyStateConverter>();
        }

        /// <summary>
        /// Matches typeof(T) exactly, with no base-type or interface fallback. An unregistered type
        /// gives null, which the list and vector converters report as NotSupportedException.
        /// </summary>
        internal static IResultConverter GetResultConverterForType<T>()
        {
            if (Converters.TryGetValue(typeof(T), out IResultConverter converter))
                return converter;

            return null;
        }

        internal static void RegisterResultConverter<C>()
            where C : IResultConverter, new()
        {
            var targetType = GetResultTypeOfConverter(typeof(C));

            if (targetType == null)
                throw new ArgumentException("Result converter does not specifie a target type.");

            // Dictionary.Add throws ArgumentException when the target type is already registered,
            // so each type has at most one converter.
            Converters.Add(targetType, new C());
        }

        private static Type GetResultTypeOfConverter(Type type)
        {
            // Passing false for inherit means a subclass does not pick up its base class's
            // attribute, which is why each closed list and vector converter carries its own.
            var attribute = type.GetCustomAttributes(typeof(ResultConversionAttribute), false).FirstOrDefault() as ResultConversionAttribute;

            if (attribute == null)
                return null;

            return attribute.TargetType;
        }
    }

    /// <summary>
    /// Marks a converter class with the one result type it produces; the internal constructor lets
    /// only this assembly apply it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    class ResultConversionAttribute : Attribute
    {
        internal ResultConversionAttribute(Type targetType)
        {
            if (targetType == null)
                throw new ArgumentNullException(nameof(targetType), "The targetType parameter cannot be null.");

            this.TargetType = targetType;
        }

        public Type TargetType { get; }
    }
}
