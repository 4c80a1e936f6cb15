/*
 * Wraps the size and child-CD queries of an OFML object using the same check-then-call pattern.
 * Each method asks its static descriptor whether the script method exists on MObject, and calls it
 * on MObject.ObjRef only if so. The class derives from OfmlInterfaceElement directly, not from
 * BaseElement, so it carries none of the position, visibility or selection wrappers.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public class ComplexElement : OfmlInterfaceElement, IF_Complex
    {
        public static readonly Method<OfmlVoid> DisableChildCDMethod = new Method<OfmlVoid>("disableChildCD");

        public static readonly Method<OfmlVoid> EnableChildCDMethod = new Method<OfmlVoid>("enableChildCD");

        /// <summary>
        /// The three size queries return float and fall back to 0, so a zero size cannot be told
        /// apart from a missing method.
        /// </summary>
        public static readonly Method<float> GetDepthMethod = new Method<float>("getDepth");

        public static readonly Method<float> GetHeightMethod = new Method<float>("getHeight");

        public static readonly Method<float> GetWidthMethod = new Method<float>("getWidth");

        public static readonly Method<bool> IsEnabledChildCDMethod = new Method<bool>("isEnabledChildCD");

        public ComplexElement(MObject mObject) : base(mObject)
        {
        }

        /// <summary>
        /// Like EnableChildCD, this does nothing when its script method is unavailable.
        /// </summary>
        public void DisableChildCD()
        {
            if (DisableChildCDMethod.IsAvailable(MObject))
            {
                DisableChildCDMethod.CallMethode(MObject.ObjRef);
            }
        }

        public void EnableChildCD()
        {
            if (EnableChildCDMethod.IsAvailable(MObject))
            {
                EnableChildCDMethod.CallMethode(MObject.ObjRef);
            }
        }

        public float GetDepth()
        {
            if (GetDepthMethod.IsAvailable(MObject))
            {
                return GetDepthMethod.CallMethode(MObject.ObjRef);
            }
            return 0;
        }

        public float GetHeight()
        {
            if (GetHeightMethod.IsAvailable(MObject))
            {
                return GetHeightMethod.CallMethode(MObject.ObjRef);
            }
            return 0;
        }

        public float GetWidth()
        {
            if (GetWidthMethod.IsAvailable(MObject))
            {
                return GetWidthMethod.CallMethode(MObject.ObjRef);
            }
            return 0;
        }

        public bool IsEnabledChildCD()
        {
            if (IsEnabledChildCDMethod.IsAvailable(MObject))
            {
                return IsEnabledChildCDMethod.CallMethode(MObject.ObjRef);
            }
            // Returns false when isEnabledChildCD is unavailable.
            return false;
        }
    }
}
