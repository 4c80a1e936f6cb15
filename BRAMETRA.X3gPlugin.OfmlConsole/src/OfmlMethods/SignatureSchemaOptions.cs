/*
 * Flags that choose whether formatted signatures show parameter types, return types, or both
 * (value 3).
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods
{
    [Flags]
    public enum SignatureSchemaOptions
    {
        None = 0,
        ShowParameterType = 0b1,
        ShowReturnType = 0b10
    }
}
