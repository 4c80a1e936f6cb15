/*
 * Holds an MObject for the interface wrappers and uses reflection to map .NET interfaces to
 * interface names and default implementation types. Both lookups throw ArgumentException for a
 * type that is not an interface and return null for interfaces not assignable to IOfmlInterface.
 * Both prefer an OfmlInterfaceAttribute declared on the interface over a name-based default.
 */
using System;
using System.Linq;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public class OfmlInterfaceElement : IOfmlInterface
    {
        public OfmlInterfaceElement(MObject mObject)
        {
            MObject = mObject;
        }

        public MObject MObject { get; }

        public static Symbol GetOfmlInterfaceName<Interface>() where Interface : IOfmlInterface
        {
            return GetOfmlInterfaceName(typeof(Interface));
        }

        public static Symbol GetOfmlInterfaceName(Type type)
        {
            if (!type.IsInterface)
            {
                throw new ArgumentException("Type is not an interface. Type must be an interface.", nameof(type));
            }

            if (!typeof(IOfmlInterface).IsAssignableFrom(type))
            {
                return null;
            }
            
            // Without a name from the attribute, the interface's own .NET name is used, e.g.
            // IF_Article becomes the symbol IF_Article.
            Symbol ifName = (GetOfmlInterfaceAttribute(type)?.OfmlInterfaceName);
            if (ifName == null)
            {
                ifName = new Symbol(type.Name);
            }
            return ifName;
        }

        public static Type GetOfmlInterfaceImplementationType<Interface>() where Interface : IOfmlInterface
        {
            return GetOfmlInterfaceImplementationType(typeof(Interface));
        }

        public static Type GetOfmlInterfaceImplementationType(Type type)
        {
            if (!type.IsInterface)
            {
                throw new ArgumentException("Type is not an interface. Type must be an interface.", nameof(type));
            }

            if (!typeof(IOfmlInterface).IsAssignableFrom(type))
            {
                return null;
            }

            Type implementationType = (GetOfmlInterfaceAttribute(type)?.DefaultImplementationType);
            // By convention, IF_MetaType maps to BRAMETRA.Ofml.Packages.MetaTypeElement in the
            // interface's own assembly. Assembly.GetType returns null when no such class exists,
            // and names without the IF_ prefix get no default.
            if (implementationType == null && type.Name.StartsWith("IF_"))
            {
                implementationType = type.Assembly.GetType("BRAMETRA.Ofml.Packages." + type.Name.Substring(3) + "Element");
            }
            return implementationType;
        }

        private static OfmlInterfaceAttribute GetOfmlInterfaceAttribute(Type type)
        {
            // Passes inherit false, so only attributes declared on the interface itself count, and
            // the first one found is used.
            return type.GetCustomAttributes(typeof(OfmlInterfaceAttribute), false).FirstOrDefault() as OfmlInterfaceAttribute;
        }
    }
}
