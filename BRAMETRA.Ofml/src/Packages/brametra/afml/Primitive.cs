/*
 * Base wrapper for the object types here. It holds the MObject passed to its constructor and
 * forwards geometric, hierarchy and identity queries to named methods on the object that
 * MObject.ObjRef references, through its own static descriptors or shared ones from MObjectElement
 * and BaseElement. Subclasses add descriptors and reuse these. The static part maps CLR wrapper
 * types to OfmlType names and back: it uses a name a subclass registered, or else derives one from
 * the namespace below TypePrefix, and caches the result in one dictionary shared by all
 * subclasses.
 */
using System;
using System.Collections.Generic;
using X3g.Plugin;
using BRAMETRA.Ofml.Converters.Result;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Primitive 
    {
        public Primitive(DataTypes.MObject mObject)
        {
            this.MObject = mObject;
        }

        /// <summary>
        /// Both directions of the type mapping rely on this prefix. Types whose full name does not
        /// start with it cannot be mapped, and changing it changes every derived name.
        /// </summary>
        public const string TypePrefix = "BRAMETRA.Ofml.Packages";

        public DataTypes.MObject MObject { get; }

        /// <summary>
        /// Cache of type names keyed by GetKeyForType. Register fills it, and GetOfmlType fills it
        /// lazily; nothing here removes entries.
        /// </summary>
        private static readonly Dictionary<int, DataTypes.OfmlType> _OfmlTypes = new Dictionary<int, DataTypes.OfmlType>();

        public static readonly Method<GeMatrix> _GetMatrixMethod = new Method<GeMatrix>("_getMatrix");
        public GeMatrix _GetMatrix()
        {
            return _GetMatrixMethod.CallMethode(this.MObject.ObjRef);
        }

        public static readonly Method<GeMatrix> _GetWorldMatrixMethod = new Method<GeMatrix>("_getWorldMatrix");
        public GeMatrix _GetWorldMatrix()
        {
            return _GetWorldMatrixMethod.CallMethode(this.MObject.ObjRef);
        }

        public static readonly Method<string> Get3DLayerMethod = new Method<string>("get3DLayer");
        public string Get3DLayer()
        {
            return Get3DLayerMethod.CallMethode(this.MObject.ObjRef);
        }

        public DataTypes.MObject[] GetChildren()
        {
            return MObjectElement.GetChildrenMethod.CallMethode(MObject.ObjRef);
        }

        public string GetClass()
        {
            return MObjectElement.GetClassMethod.CallMethode(this.MObject.ObjRef);
        }

        public DataTypes.MObject[] GetElements()
        {
            return MObjectElement.GetElementsMethod.CallMethode(MObject.ObjRef);
        }

        public DataTypes.MObject GetFather()
        {
            return MObjectElement.GetFatherMethod.CallMethode(MObject.ObjRef);
        }

        public static readonly Method<string> GetLayerMethod = new Method<string>("getLayer");
        public string GetLayer()
        {
            return GetLayerMethod.CallMethode(this.MObject.ObjRef);
        }

        public Tuple<GeVec3f, GeVec3f> GetLocalBounds()
        {
            // The converter turns the call's result into a pair of vectors, and the other three
            // bounds methods use it the same way.
            return BaseElement.GetLocalBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(this.MObject.ObjRef);
        }

        public Tuple<GeVec3f, GeVec3f> GetLocalGeoBounds()
        {
            return BaseElement.GetLocalGeoBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(this.MObject.ObjRef);
        }

        public string GetName()
        {
            return MObjectElement.GetNameMethod.CallMethode(MObject.ObjRef);
        }

        public GeVec3f GetPosition()
        {
            return BaseElement.GetPositionMethod.CallMethode(MObject.ObjRef);
        }

        public float GetRotation(Axes axis)
        {
            return BaseElement.GetRotationMethod.CallMethode(MObject.ObjRef, axis);
        }

        public Axes GetRtAxis()
        {
            return BaseElement.GetRtAxisMethod.CallMethode(MObject.ObjRef);
        }

        public Axes GetTrAxis()
        {
            return BaseElement.GetTrAxisMethod.CallMethode(MObject.ObjRef);
        }

        public Tuple<GeVec3f, GeVec3f> GetWorldBounds()
        {
            return BaseElement.GetWorldBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(this.MObject.ObjRef);
        }

        public Tuple<GeVec3f, GeVec3f> GetWorldGeoBounds()
        {
            return BaseElement.GetWorldGeoBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(this.MObject.ObjRef);
        }

        public bool IsA(OfmlType ofmlType)
        {
            return MObjectElement.IsAMethod.CallMethode(MObject.ObjRef, ofmlType);
        }

        public static readonly Method<bool, Symbol> HasMemberMethod = new Method<bool, Symbol>("hasMember");

        public bool HasMember(Symbol member)
        {
            return HasMemberMethod.CallMethode(this.MObject.ObjRef, member);
        }

        public void MoveTo(GeVec3fArg worldPosition)
        {
            BaseElement.MoveToMethod.CallMethode(MObject.ObjRef, worldPosition);
        }

        public void SetRtAxis(Axes axes)
        {
            // The axes are passed as their integer value here, whereas GetRotation and Rotate pass
            // the Axes value itself.
            BaseElement.SetRtAxisMethod.CallMethode(MObject.ObjRef, (int)axes);
        }

        public void SetTrAxis(Axes axes)
        {
            BaseElement.SetTrAxisMethod.CallMethode(MObject.ObjRef, (int)axes);
        }

        public void SetPosition(GeVec3fArg position)
        {
            BaseElement.SetPositionMethod.CallMethode(MObject.ObjRef, position);
        }

        public void Remove(DataTypes.MObject child)
        {
            MObjectElement.RemoveMethod.CallMethode(MObject.ObjRef, child);
        }

        public void Rotate(Axes axis, float arc)
        {
            BaseElement.RotateMethod.CallMethode(MObject.ObjRef, axis, arc);
        }

        public void Translate(GeVec3fArg offset)
        {
            BaseElement.TranslateMethod.CallMethode(MObject.ObjRef, offset);
        }

        /// <summary>
        /// Lets a subclass supply its own type name instead of the one derived from its namespace.
        /// It must run before the first lookup for that type, because Dictionary.Add throws
        /// ArgumentException once a key exists, and it also throws if the same type is registered
        /// twice.
        /// </summary>
        protected static void Register<T>(OfmlType ofmlType) where T : Primitive
        {
            Register(typeof(T), ofmlType);
        }

        private static void Register(Type type, OfmlType ofmlType)
        {
            _OfmlTypes.Add(GetKeyForType(type), ofmlType);
        }

        private static OfmlType GetOfmlTypeFromNamespace(Type type)
        {
            if (!type.FullName.StartsWith(TypePrefix))
            {
                throw new ArgumentOutOfRangeException("type", "Type is not a valid ofml package type.");
            }
            // Example: a type whose full name ends in ".ofml.go.GoPart" after the prefix keeps
            // that tail, and it becomes "::ofml::go::GoPart" once each dot is replaced by "::".
            return new OfmlType(type.FullName.Substring(Primitive.TypePrefix.Length).Replace(".", "::"));
        }

        private static int GetKeyForType(Type type)
        {
            return type.GetHashCode();
        }

        public static OfmlType GetOfmlType<T>() where T : Primitive
        {
            return GetOfmlType(typeof(T));
        }

        public static OfmlType GetOfmlType(Type type)
        {
            // A type that does not derive from Primitive yields null rather than an exception.
            if (!typeof(Primitive).IsAssignableFrom(type))
            {
                return null;
            }
            // Running the static constructor first lets a subclass that calls Register there store
            // its name before the cache is checked. Otherwise the derived name would be cached
            // first, and the later Register would throw.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            int _key = GetKeyForType(type);
            if (!_OfmlTypes.ContainsKey(_key))
            {
                _OfmlTypes[_key] = GetOfmlTypeFromNamespace(type);
            }
            return _OfmlTypes[_key];
        }

        public static Type GetOfmlTypeImplementationType(OfmlType ofmlType)
        {
            // Reverses the namespace mapping. "::ofml::go::GoPart" becomes ".ofml.go.GoPart", and
            // "ofml::go::GoPart" has no leading dot, so one is prepended; both resolve to the same
            // type name under the prefix.
            string typePath = ofmlType.FullName.Replace("::", ".");
            if (!typePath.StartsWith(".")) typePath = "." + typePath;
            // Only the executing assembly is searched, and Assembly.GetType returns null when no
            // such type exists there.
            return System.Reflection.Assembly.GetExecutingAssembly().GetType(Primitive.TypePrefix + typePath);
        }

    }
}
