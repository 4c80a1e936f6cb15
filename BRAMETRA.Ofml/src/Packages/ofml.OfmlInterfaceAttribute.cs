/*
 * Marks an interface with the OFML interface name it stands for and, optionally, a type that
 * implements it by default; it may be applied only once and only to interfaces.
 */
using BRAMETRA.Ofml.DataTypes;
using System;

namespace BRAMETRA.Ofml.Packages
{
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public class OfmlInterfaceAttribute : Attribute
    {
        /// <summary>
        /// The cast selects the string overload, since a bare null would be ambiguous between the
        /// string and Type constructors.
        /// </summary>
        public OfmlInterfaceAttribute() : this((string)null)
        {
        }

        public OfmlInterfaceAttribute(string ofmlInterfaceName) : this(ofmlInterfaceName, null)
        {
        }

        public OfmlInterfaceAttribute(Type defaultImplementationType) : this(null, defaultImplementationType)
        {
        }

        public OfmlInterfaceAttribute(string ofmlInterfaceName, Type defaultImplementationType)
        {
            // The name is wrapped in a Symbol even when it is null, as happens with the
            // parameterless and Type-only constructors.
            OfmlInterfaceName = new Symbol(ofmlInterfaceName);
            DefaultImplementationType = defaultImplementationType;
        }

        public Symbol OfmlInterfaceName { get; }

        public Type DefaultImplementationType { get; }
    }
}
