/*
 * Wraps one global function, addressed by package "ofml", "oi" and name, that takes the object and
 * property and returns its name.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public static class OiProperties
    {
        /// <summary>
        /// The descriptor holds the package path and function name; the object is passed as a
        /// normal argument rather than as a receiver.
        /// </summary>
        private static readonly GlobalMethod<string, MObject, Symbol> oiGetPropNameMethode = new GlobalMethod<string, MObject, Symbol>("ofml", "oi", "oiGetPropName");

        public static string oiGetPropName(MObject mObject, Symbol property)
        {
            return oiGetPropNameMethode.CallMethode(mObject, property);
        }
    }
}
