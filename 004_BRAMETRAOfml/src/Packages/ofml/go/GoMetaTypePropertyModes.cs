using System;

namespace BRAMETRA.Ofml.Packages.ofml.go 
{
    [Flags]
    public enum GoMetaTypePropertyModes {
        None = 0,
        NoMetaTypeProperty = -1,
        SelectionOfSymbols = 1,
        ChildCreatingProperty = 2,
        NativeProperty = 8,
        FreeNumericProperty = 16,
        Inherited = 32,
        NoDialogBoxFilterMsg = 64,
        NoStandardSorting = 128,
        ThroughProperty = 256,
        RecreateMainChild = 512,
        ChildCreatingIntProperty = 1024,
        LabelProperty = 2048,
        RecreateChildren = 4096,
        RepositionMainChild = 8192,
        RepositionChildren = 16384,
        RunCollisionChecks = 131072,
        FilterPropertyValues = 262144,
        SelectionOfIntegers = 524288,
        SelectionOfFloats = 1048576,
    };
}
