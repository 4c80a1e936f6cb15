using System;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    /// <summary>
    /// Enumeration of values for translation- and rotation axes
    /// </summary>
    [Flags]
    public enum Axes
    {
        None = 0,

        [OfmlValue("@PX")]
        PX = 1,

        [OfmlValue("@PY")]
        PY = 2,

        [OfmlValue("@PZ")]
        PZ = 4,

        [OfmlValue("@NX")]
        NX = -1,

        [OfmlValue("@NY")]
        NY = -2,

        [OfmlValue("@NZ")]
        NZ = -4
    }
}
