/*
 * Attribute holding one signature string, set only by its constructor and readable afterwards.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods
{
    public class DataTypeSignatureAttribute : Attribute
    {
        public DataTypeSignatureAttribute(string signature)
        {
            Signature = signature;
        }

        public string Signature { get; }
    }
}
