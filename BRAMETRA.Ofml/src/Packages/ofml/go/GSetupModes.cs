/*
 * Bit flags, each a distinct power of two from 1 to 32768, so they combine with |; for example,
 * Gen2DSymbol | HideOrderNo is 4 + 16 = 20.
 */
using System;

namespace BRAMETRA.Ofml.Packages.ofml.go 
{
    [Flags]
    public enum GSetupModes { 
        None = 0,
        NoMTOrderRep = 1,
        ChildOrderRep = 2,
        Gen2DSymbol = 4,
        UseStdAttPts = 8,
        HideOrderNo = 16,
        HideFilterMsg = 32,
	    CollCheck = 64,
        InheritSelObj = 128,
        DelChildrenAP = 256,
        HideSideBySideMsg = 512,
        InitTmpChild = 1024,
        NoInheritNA = 2048,
        NoInitCollCheck = 4096,
        ChildSubPos = 8192,
        DelChildrenPropsChange = 16384,
        PropClassNA = 32768
    };
}
