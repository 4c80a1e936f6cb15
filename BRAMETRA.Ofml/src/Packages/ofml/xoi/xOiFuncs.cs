/*
 * Wraps three global functions addressed by package "ofml", "xoi" and a function name. Each takes
 * the MObject as an argument and returns the raw call result.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    public static class xOiFuncs
    {
        private static readonly GlobalMethod<OfmlList<OfmlType>, MObject> xOiGetClassesMethode = new GlobalMethod<OfmlList<OfmlType>, MObject>("ofml", "xoi", "xOiGetClasses");

        /// <summary>
        /// Only this one is an extension method on MObject; the other two are called as plain
        /// static methods.
        /// </summary>
        public static OfmlList<OfmlType> xOiGetClasses(this MObject mObject)
        {
            return xOiGetClassesMethode.CallMethode(mObject);
        }


        private static readonly GlobalMethod<GeVec3f, MObject> xOiGetWorldPositionMethode = new GlobalMethod<GeVec3f, MObject>("ofml", "xoi", "xOiGetWorldPosition");

        public static GeVec3f xOiGetWorldPosition(MObject mObject)
        {
            return xOiGetWorldPositionMethode.CallMethode(mObject);
        }

        private static readonly GlobalMethod<float, MObject, Axes> xOiGetWorldRotationMethode = new GlobalMethod<float, MObject, Axes>("ofml", "xoi", "xOiGetWorldRotation");

        /// <summary>
        /// The axes argument selects which rotation the global function returns.
        /// </summary>
        public static float xOiGetWorldRotation(MObject mObject, Axes axes)
        {
            return xOiGetWorldRotationMethode.CallMethode(mObject, axes);
        }
    }
}
