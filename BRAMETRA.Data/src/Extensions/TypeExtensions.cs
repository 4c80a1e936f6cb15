/*
 * Type helpers that check whether a type's base-class chain contains a given open generic type,
 * and that produce the default value for a type known only at run time.
 */
using System;

namespace BRAMETRA.Data.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Determines whether the type is the subclass of a raw generic
        /// </summary>
        /// <param name="typeToCheck"> Type that should be check </param>
        /// <param name="genericType"> Generic type, the base type should be an instance of </param>
        /// <returns> <see langword="True"/> if the type is the subclass of a raw generic - <see langword="False"/> if not</returns>
        public static bool IsSubclassOfRawGeneric( this Type typeToCheck, Type genericType )
        {
            // The walk follows BaseType only, so interfaces are never checked. It stops at object,
            // or at null for interfaces, which means genericType == typeof(object) is never
            // reported.
            while ( typeToCheck != null && typeToCheck != typeof( object ) )
            {
                // A closed generic type is reduced to its open definition, e.g. List<int> to
                // List<>. So class IntList : List<int> with genericType List<> matches on the
                // second step. A closed genericType such as List<int> never matches a generic type
                // in the chain.
                var cur = typeToCheck.IsGenericType ? typeToCheck.GetGenericTypeDefinition() : typeToCheck;
                // The starting type itself is compared too, and non-generic types are compared
                // directly. So the result is also true when typeToCheck equals genericType.
                if ( genericType == cur )
                {
                    return true;
                }

                typeToCheck = typeToCheck.BaseType;
            }

            return false;
        }


        public static object GetDefaultValue( this Type type)
        {
            // A null type fails here with a NullReferenceException.
            if ( type.IsValueType )
            {
                // Gives a boxed, zero-filled instance, e.g. typeof(int) gives 0. For a Nullable
                // type the boxed empty value is null.
                return Activator.CreateInstance( type );
            }

            return null;
        }
    }
}
