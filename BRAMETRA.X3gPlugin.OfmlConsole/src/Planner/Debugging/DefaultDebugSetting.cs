/*
 * Defines the preset debug settings as enum members whose attributes carry all their data: a
 * DebugSettingName string, a DebugSetting attribute with two integers and a DebugModes
 * combination, and, for every entry except Standard, DebugClassMode.IncludeSpecifiedClasses with a
 * DebugSettingClasses list of OFML class names. The class names are plain strings, so the compiler
 * does not check them against any type.
 */
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging {

    /// <summary>
    /// This enum contains defined and literally named DebugSetting entries that can be embedded in the sources and referenced from outside on order to
    /// ensure correct debugging of certain objects based upon known setting names instead of IDs.
    /// </summary>
    public enum DefaultDebugSetting {

        /// <summary>
        /// Standard is the only entry with no class mode and no class list, and it uses Kernel
        /// alone.
        /// </summary>
        [DebugSettingName("Standard")]
        [DebugSetting(1, 1, DebugModes.Kernel)]
        Standard,

        [DebugSettingName("ODB")]
        [DebugSetting(5, 2, DebugModes.Kernel | DebugModes.Topology, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("OiOdbPlElement", "OiOAM")]
        ODB,

        /// <summary>
        /// A class name may appear in several settings, as xOiPDManager does in PropChange, Basket
        /// and Update; each entry keeps its own independent list.
        /// </summary>
        [DebugSettingName("PropChange")]
        [DebugSetting(5, 2, DebugModes.Kernel | DebugModes.Topology, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("OiPlElement", "OiOdbPlElement", "xOiPDManager", "OiProperties", "xxProperties")]
        PropChange,

        [DebugSettingName("Basket")]
        [DebugSetting(5, 2, DebugModes.Kernel | DebugModes.Topology, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("xOiPlanning", "xOiPDManager", "xOiOrderItem")]
        Basket, 

        [DebugSettingName("JointPlGroup")]
        [DebugSetting(5, 2, DebugModes.Kernel | DebugModes.Topology, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("xOiJointPlGroup", "xOiLRPlGroup", "xOiPlGroup")]
        JointPlGroup,

        [DebugSettingName("LayoutGroup")]
        [DebugSetting(5, 2, DebugModes.Kernel | DebugModes.Topology, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("xOiLayoutGroup", "xOiPlGroup")]
        LayoutGroup,

        /// <summary>
        /// OAP pairs Kernel alone with a single-class list, unlike the Kernel | Topology entries
        /// around it.
        /// </summary>
        [DebugSettingName("OAP")]
        [DebugSetting(3, 1, DebugModes.Kernel, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("xOiOAPManager")]
        OAP,

        [DebugSettingName("Planning")]
        [DebugSetting(5, 2, DebugModes.Kernel | DebugModes.Topology, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("xOiPlanning", "xOiAnyArticle", "xOiGroup", "xOiPlGroup", "xOiAggregate")]
        Planning,

        /// <summary>
        /// Topology | Kernel gives the same value as Kernel | Topology, since bitwise OR does not
        /// depend on operand order.
        /// </summary>
        [DebugSettingName("Update")]
        [DebugSetting(7, 2, DebugModes.Topology | DebugModes.Kernel, DebugClassMode.IncludeSpecifiedClasses)]
        [DebugSettingClasses("xOiPDManager", "OiPlElement", "OiOdbPlElement", "GoMetaType", "xOiFuncs", "xOiNativeOCDProductDB")]
        Update

    }
}
