/*
 * Attaches default debug values to a field: a trace level, a detail level, debug modes and a class
 * mode.
 */
using System;

using BRAMETRA.Ofml.Packages.ofml.xoi;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DebugSettingAttribute : Attribute
    {
        /// <summary>
        /// Both constructors end in the four-argument one, so the initial values of 1 are always
        /// replaced; this three-argument form leaves ClassMode at its default value.
        /// </summary>
        public DebugSettingAttribute(int traceLevel, int detailLevel, DebugModes debugModes)
            : this(traceLevel, detailLevel, debugModes, default(DebugClassMode)) { }

        public int TraceLevel { get; } = 1;
        public int DetailLevel { get; } = 1;

        public DebugSettingAttribute(int traceLevel, int detailLevel, DebugModes debugModes, DebugClassMode classMode)
        {
            TraceLevel = traceLevel;
            DetailLevel = detailLevel;
            Modes = debugModes;
            ClassMode = classMode;
        }

        public DebugModes Modes { get; }
        public DebugClassMode ClassMode { get; }
    }
}
