/*
 * Wraps the property interface of an OFML object: listing properties, reading their definitions,
 * positions, states and values, and setting state and value by Symbol key. Each method checks its
 * static descriptor with IsAvailable on MObject and calls it on MObject.ObjRef only when that
 * check passes. Fallbacks differ by result type: null for strings, key lists, states and values,
 * -1 for positions, and false for the checks and for SetPropValue.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public class PropertyElement : OfmlInterfaceElement, IF_Property
    {
        /// <summary>
        /// getProperties and getPropTitle take no key and return a string.
        /// </summary>
        public static readonly Method<string> GetPropertiesMethod = new Method<string>("getProperties");

        public static readonly Method<string, Symbol> GetPropertyDefMethod = new Method<string, Symbol>("getPropertyDef");

        public static readonly Method<OfmlList<Symbol>> GetPropertyKeysMethod = new Method<OfmlList<Symbol>>("getPropertyKeys");

        public static readonly Method<int, Symbol> GetPropertyPosMethod = new Method<int, Symbol>("getPropertyPos");

        /// <summary>
        /// The state is declared nullable so that null can mark an unavailable method.
        /// </summary>
        public static readonly Method<brametra.found.PropertyState?, Symbol> GetPropStateMethod = new Method<brametra.found.PropertyState?, Symbol>("getPropState");

        public static readonly Method<string> GetPropTitleMethod = new Method<string>("getPropTitle");

        /// <summary>
        /// The value is returned as a raw OfmlResult, and converting it is left to the caller.
        /// </summary>
        public static readonly Method<OfmlResult, Symbol> GetPropValueMethod = new Method<OfmlResult, Symbol>("getPropValue");

        public static readonly Method<bool> HasPropertiesMethod = new Method<bool>("hasProperties");

        public static readonly Method<bool, Symbol> HasPropertyMethod = new Method<bool, Symbol>("hasProperty");

        public static readonly Method<OfmlVoid, Symbol, brametra.found.PropertyState> SetPropStateMethod = new Method<OfmlVoid, Symbol, brametra.found.PropertyState>("setPropState");

        /// <summary>
        /// Values are passed as object, so their type is not checked here; the bool result comes
        /// from the script method itself.
        /// </summary>
        public static readonly Method<bool, Symbol, object> SetPropValueMethod = new Method<bool, Symbol, object>("setPropValue");

        public PropertyElement(MObject mObject) : base(mObject)
        {
        }

        public string GetProperties()
        {
            if (GetPropertiesMethod.IsAvailable(MObject))
            {
                return GetPropertiesMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public string GetPropertyDef(Symbol property)
        {
            if (GetPropertyDefMethod.IsAvailable(MObject))
            {
                return GetPropertyDefMethod.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }

        public OfmlList<Symbol> GetPropertyKeys()
        {
            if (GetPropertyKeysMethod.IsAvailable(MObject))
            {
                return GetPropertyKeysMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public int GetPropertyPos(Symbol property)
        {
            if (GetPropertyPosMethod.IsAvailable(MObject))
            {
                return GetPropertyPosMethod.CallMethode(MObject.ObjRef, property);
            }
            // -1 is the fallback when getPropertyPos is unavailable.
            return -1;
        }

        public brametra.found.PropertyState? GetPropState(Symbol property)
        {
            if (GetPropStateMethod.IsAvailable(MObject))
            {
                return GetPropStateMethod.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }

        public string GetPropTitle()
        {
            if (GetPropTitleMethod.IsAvailable(MObject))
            {
                return GetPropTitleMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public OfmlResult GetPropValue(Symbol property)
        {
            if (GetPropValueMethod.IsAvailable(MObject))
            {
                return GetPropValueMethod.CallMethode(MObject.ObjRef, property);
            }
            return null;
        }

        public bool HasProperties()
        {
            if (HasPropertiesMethod.IsAvailable(MObject))
            {
                return HasPropertiesMethod.CallMethode(MObject.ObjRef);
            }
            return false;
        }

        public bool HasProperty(Symbol property)
        {
            if (HasPropertyMethod.IsAvailable(MObject))
            {
                return HasPropertyMethod.CallMethode(MObject.ObjRef, property);
            }
            return false;
        }

        /// <summary>
        /// Does nothing when setPropState is unavailable, and reports nothing back to the caller.
        /// </summary>
        public void SetPropState(Symbol property, brametra.found.PropertyState state)
        {
            if (SetPropStateMethod.IsAvailable(MObject))
            {
                SetPropStateMethod.CallMethode(MObject.ObjRef, property, state);
            }
        }

        public bool SetPropValue(Symbol property, object value)
        {
            if (SetPropValueMethod.IsAvailable(MObject))
            {
                return SetPropValueMethod.CallMethode(MObject.ObjRef, property, value);
            }
            // Returns false both when the script method reports failure and when it is
            // unavailable.
            return false;
        }
    }
}
