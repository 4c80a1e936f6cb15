/*
 * Wraps an MObject and exposes the IF_Property2 calls on it. Each method asks its static Method
 * descriptor whether the call is available for the wrapped object, and only then calls it with
 * MObject.ObjRef. Otherwise it returns a fallback (null, -1, Property2State.None or false) or does
 * nothing. The descriptors are public and static, so other wrappers such as OiPlElement call them
 * directly without the availability check. The title, HasProperties, HasProperty and SetPropValue
 * members reuse descriptors declared on PropertyElement instead of declaring their own.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages
{
    public class Property2Element : OfmlInterfaceElement, IF_Property2
    {
        public Property2Element(MObject mObject)
            : base(mObject)
        {

        }

        /// <summary>
        /// One descriptor per call name is shared by every instance; the string must match the call
        /// name on the wrapped object, because the descriptor is built only from it.
        /// </summary>
        public static readonly Method<string, Symbol> GetPropClassMethod = new Method<string, Symbol>("getPropClass");
        public string GetPropClass(Symbol property)
        {
            // A false check skips the call entirely, so callers cannot tell an absent call from a
            // call that returned null.
            if (GetPropClassMethod.IsAvailable(MObject))
            {
                return GetPropClassMethod.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }


        public static readonly Method<OfmlList<string>> GetPropClassesMethod = new Method<OfmlList<string>>("getPropClasses");
        public OfmlList<string> GetPropClasses()
        {
            if (GetPropClassesMethod.IsAvailable(MObject))
            {
                return GetPropClassesMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public static readonly Method<string, Symbol> GetPropDef2Method = new Method<string, Symbol>("getPropDef2");
        public string GetPropDef2(Symbol property)
        {
            if (GetPropDef2Method.IsAvailable(MObject))
            {
                return GetPropDef2Method.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }

        public static readonly Method<string, string> GetPropGroupDescriptionsMethod = new Method<string, string>("getPropGroupDescriptions");
        public string GetPropGroupDescriptions(string language)
        {
            if (GetPropGroupDescriptionsMethod.IsAvailable(MObject))
            {
                return GetPropGroupDescriptionsMethod.CallMethode(MObject.ObjRef, language);
            }
            return null;
        }

        public static readonly Method<OfmlList<Symbol>> GetPropKeysMethod = new Method<OfmlList<Symbol>>("getPropKeys");
        public OfmlList<Symbol> GetPropKeys()
        {
            if (GetPropKeysMethod.IsAvailable(MObject))
            {
                return GetPropKeysMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public static readonly Method<string, Symbol> GetPropNameMethod = new Method<string, Symbol>("getPropName");
        public string GetPropName(Symbol property)
        {
            if (GetPropNameMethod.IsAvailable(MObject))
            {
                return GetPropNameMethod.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }


        /// <summary>
        /// The return type is int, so an unavailable call cannot yield null and -1 is used below as
        /// the fallback instead.
        /// </summary>
        public static readonly Method<int, Symbol> GetPropPosMethod = new Method<int, Symbol>("getPropPos");
        public int GetPropPos(Symbol property)
        {
            if (GetPropPosMethod.IsAvailable(MObject))
            {
                return GetPropPosMethod.CallMethode(MObject.ObjRef, property);
            }
            // Callers must treat -1 as "not available"; a real position of -1 would look the same.
            return -1;
        }


        public static readonly Method<string, Symbol> GetPropSpecMethod = new Method<string, Symbol>("getPropSpec");
        public string GetPropSpec(Symbol property)
        {
            if (GetPropSpecMethod.IsAvailable(MObject))
            {
                return GetPropSpecMethod.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }


        /// <summary>
        /// With the call unavailable, the getter returns Property2State.None rather than throwing.
        /// </summary>
        public static readonly Method<Property2State, Symbol> GetPropState2Method = new Method<Property2State, Symbol>("getPropState2");
        public Property2State GetPropState2(Symbol property)
        {
            if (GetPropState2Method.IsAvailable(MObject))
            {
                return GetPropState2Method.CallMethode(MObject.ObjRef, property);
            }
            return Property2State.None;
        }

        /// <summary>
        /// Reuses PropertyElement's title descriptor, so availability is checked against that
        /// shared descriptor.
        /// </summary>
        public string GetPropTitle()
        {
            if (PropertyElement.GetPropTitleMethod.IsAvailable(MObject))
            {
                return PropertyElement.GetPropTitleMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public static readonly Method<OfmlResult, Symbol> GetPropValue2Method = new Method<OfmlResult, Symbol>("getPropValue2");
        public OfmlResult GetPropValue2(Symbol property)
        {
            if (GetPropValue2Method.IsAvailable(MObject))
            {
                return GetPropValue2Method.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }

        public bool HasProperties()
        {
            // The && short-circuits, so the call runs only when available and false covers both
            // "unavailable" and "no properties".
            return PropertyElement.HasPropertiesMethod.IsAvailable(MObject) && PropertyElement.HasPropertiesMethod.CallMethode(MObject.ObjRef);
        }

        public bool HasProperty(Symbol property)
        {
            return PropertyElement.HasPropertyMethod.IsAvailable(MObject) && PropertyElement.HasPropertyMethod.CallMethode(MObject.ObjRef, property);
        }

        public static readonly Method<OfmlVoid, Symbol, Property2State> SetPropState2Method = new Method<OfmlVoid, Symbol, Property2State>("setPropState2");
        /// <summary>
        /// Silently ignores the request when the call is unavailable, with no return value or
        /// exception to signal it.
        /// </summary>
        public void SetPropState2(Symbol property, Property2State state)
        {
            if (SetPropState2Method.IsAvailable(MObject))
            {
                SetPropState2Method.CallMethode(MObject.ObjRef, property, state);
            }
        }

        /// <summary>
        /// Returns false both when the call is unavailable and when the call itself reports false.
        /// </summary>
        public bool SetPropValue(Symbol property, object value)
        {
            return PropertyElement.SetPropValueMethod.IsAvailable(MObject) && PropertyElement.SetPropValueMethod.CallMethode(MObject.ObjRef, property, value);
        }
    }
}
