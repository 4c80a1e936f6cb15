/*
 * Adds getters and setters for debug class filtering and debug settings on the wrapped planning
 * object.
 */
using BRAMETRA.Ofml.Converters.Result;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    public class xOiBasePlanning : oi.OiPlanning
    {
        public xOiBasePlanning(MObject mObject)
            : base(mObject)
        {

        }


        public static readonly Method<DebugClasses> GetDebugClassesMethod = new Method<DebugClasses>("getDebugClasses");
        public DebugClasses GetDebugClasses()
        {
            // The converter type parameter turns the raw call result into a DebugClasses instance.
            return GetDebugClassesMethod.CallMethode<ResultToDebugClassesConverter>(MObject.ObjRef);
        }

        public static readonly Method<DebugInfo> GetDebugInfoMethod = new Method<DebugInfo>("getDebugInfo");
        public DebugInfo GetDebugInfo()
        {
            return GetDebugInfoMethod.CallMethode<ResultToDebugInfoConverter>(MObject.ObjRef);
        }

        public static readonly Method<OfmlVoid, DebugClasses> SetDebugClassesMethod = new Method<OfmlVoid, DebugClasses>("setDebugClasses");
        /// <summary>
        /// Passes the object as the call argument; no availability check is made first.
        /// </summary>
        public void SetDebugClasses(DebugClasses debugClasses)
        {
            SetDebugClassesMethod.CallMethode(MObject.ObjRef, debugClasses);
        }

        public static readonly Method<OfmlVoid, DebugInfo> SetDebugInfoMethod = new Method<OfmlVoid, DebugInfo>("setDebugInfo");
        public void SetDebugInfo(DebugInfo debugInfo)
        {
            SetDebugInfoMethod.CallMethode(MObject.ObjRef, debugInfo);
        }
    }
}
