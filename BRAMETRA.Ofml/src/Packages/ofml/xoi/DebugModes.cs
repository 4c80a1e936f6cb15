/*
 * Debug mode bit flags, each a power of two from 1 to 2048.
 */
using System;

namespace BRAMETRA.Ofml.Packages.ofml.xoi 
{
    /// <summary>
    /// Enumeration of different debug modes.
    /// </summary>
    [Flags]
    public enum DebugModes {
        /// <summary>
        /// Member names must equal the OfmlValue text without its @, because
        /// ResultToDebugInfoConverter parses modes by name after stripping the @; renaming a member
        /// silently drops that mode.
        /// </summary>
        [OfmlValue("@None")]
        None = 0,

        [OfmlValue("@Info")]
        Info = 1,

        [OfmlValue("@Func")]
        Func = 2,

        [OfmlValue("@Func2")]
        Func2 = 4,

        [OfmlValue("@Warn")]
        Warn = 8,

        [OfmlValue("@ExplWarn")]
        ExplWarn = 16,

        [OfmlValue("@Semantics")]
        Semantics = 32,

        [OfmlValue("@TableErr")]
        TableErr = 64,

        [OfmlValue("@Collision")]
        Collision = 128,

        [OfmlValue("@Time")]
        Time = 256,

        [OfmlValue("@Time2")]
        Time2 = 512,

        [OfmlValue("@Kernel")]
        Kernel = 1024,

        [OfmlValue("@Topology")]
        Topology = 2048,
    }
}
