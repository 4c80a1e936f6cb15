/*
 * Adds size and child CD calls for composite objects. Width, height and depth come back one float
 * at a time through ComplexElement, while getODimensions has its own descriptor that returns the
 * values together as an OfmlVector.
 */
using X3g.Plugin;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public class xxComplex : xxBase
    {
        public xxComplex(MObject mObject) : base(mObject)
        {
        }

        /// <summary>
        /// The three child CD calls use ComplexElement's descriptors, which are distinct from the
        /// BaseElement ones behind DisableCD, EnableCD and IsEnabledCD inherited from Top.
        /// </summary>
        public void DisableChildCD()
        {
            ComplexElement.DisableChildCDMethod.CallMethode(MObject.ObjRef);
        }

        public void EnableChildCD()
        {
            ComplexElement.EnableChildCDMethod.CallMethode(MObject.ObjRef);
        }

        public float GetDepth()
        {
            return ComplexElement.GetDepthMethod.CallMethode(MObject.ObjRef);
        }

        public float GetHeight()
        {
            return ComplexElement.GetHeightMethod.CallMethode(MObject.ObjRef);
        }

        public static readonly Method<OfmlVector<float>> GetODimensionsMethod = new Method<OfmlVector<float>>("getODimensions");
        public OfmlVector<float> GetODimensions()
        {
            return GetODimensionsMethod.CallMethode(MObject.ObjRef);
        }

        public float GetWidth()
        {
            return ComplexElement.GetWidthMethod.CallMethode(MObject.ObjRef);
        }

        public bool IsEnabledChildCD()
        {
            return ComplexElement.IsEnabledChildCDMethod.CallMethode(MObject.ObjRef);
        }
    }
}
