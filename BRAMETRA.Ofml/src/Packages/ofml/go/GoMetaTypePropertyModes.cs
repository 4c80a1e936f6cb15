/*
 * Bit flags describing a meta-type property, combined with | and tested bit by bit.
 */
using System;

namespace BRAMETRA.Ofml.Packages.ofml.go 
{
    [Flags]
    public enum GoMetaTypePropertyModes {
        None = 0,
        /// <summary>
        /// -1 has all 32 bits set, so a mask test such as (mode &amp; X) == X succeeds for every
        /// flag X; test for this value before testing bits.
        /// </summary>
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

        /// <summary>
        /// 4, 32768 and 65536 are the powers of two skipped in the list above, so each member other
        /// than None and -1 owns one separate bit.
        /// </summary>
        MM_SUBPROPERTY = 4,

        MM_INTERNAL_DEFINITION = 32768,

        CM_LOCAL_CONSTRAINT = 65536,

        CM_ABSTRACT = 2097152,

        CM_DERIVED = 4194304,

        CM_PROTECTED = 8388608,

        CM_EXPLICIT_CHILD = 16777216,

        CM_THIS_ONLY = 33554432,

        CM_COMP_VALUE = 67108864,

        CM_PROTOTYPE = 134217728,

        CM_INTERNAL_DEFINITION = 268435456,

        HP_HIGH_PRIORITY = 536870912,

        /// <summary>
        /// 2^30 is the highest positive bit; NA_PROP takes the sign bit, so any value with it set
        /// reads as a negative int.
        /// </summary>
        HP_INTERNAL_DEFINITION = 1073741824,

        /// <summary>
        /// Not a mode of the meta type: the plug-in sets it for a property that isNaProp reports.
        /// </summary>
        NA_PROP = int.MinValue,
    };
}
