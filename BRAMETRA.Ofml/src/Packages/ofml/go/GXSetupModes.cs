/*
 * Further setup bit flags from 1 to 8, combined with | like GSetupModes.
 */
using System;

namespace BRAMETRA.Ofml.Packages.ofml.go
{
    [Flags]
    public enum GXSetupModes {
        None = 0,
        CollCheckTranslate = 1,
        CollCheckRotate = 2,
        NoCollCheckMC = 4,
        Feedback3D = 8
    };
}
