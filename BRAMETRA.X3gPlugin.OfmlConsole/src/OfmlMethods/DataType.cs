/*
 * Data types of OFML method parameters and return values. Description holds the text shown through
 * EnumDescriptionTypeConverter. DataTypeSignature holds a format pattern in which {0} is replaced
 * by an argument, so formatting f_{0} with x gives f_x.
 */
using BRAMETRA.Wpf.TypeConverters;
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods
{
    [TypeConverter(typeof(EnumDescriptionTypeConverter))]
    public enum DataType
    {
        [Description("Any")]
        [DataTypeSignature("{0}")]
        Any,

        [Description("Any[]")]
        [DataTypeSignature("{0}[]")]
        Any_Array,

        [Description("Float")]
        [DataTypeSignature("f_{0}")]
        Float,

        [Description("Float[]")]
        [DataTypeSignature("f_{0}[]")]
        Float_Array,

        [Description("Float[][]")]
        [DataTypeSignature("f_{0}[][]")]
        Float_Array_Array,

        /// <summary>
        /// Hash, Type and [] have patterns without a placeholder, so formatting them ignores the
        /// argument.
        /// </summary>
        [Description("Hash")]
        [DataTypeSignature("Hash")]
        Hash,

        [Description("Int")]
        [DataTypeSignature("i_{0}")]
        Int,

        [Description("Int[]")]
        [DataTypeSignature("i_{0}[]")]
        Int_Array,

        [Description("Int[][]")]
        [DataTypeSignature("i_{0}[][]")]
        Int_Array_Array,

        /// <summary>
        /// List is the only member without a DataTypeSignature attribute.
        /// </summary>
        [Description("@()")]
        List,

        [Description("MObject")]
        [DataTypeSignature("M{0}")]
        MObject,

        [Description("MObject[]")]
        [DataTypeSignature("M{0}[]")]
        MObject_Array,

        [Description("Type")]
        [DataTypeSignature("Type")]
        OfmlType,

        /// <summary>
        /// The escaped quotes wrap the argument, so formatting with x gives "x".
        /// </summary>
        [Description("String")]
        [DataTypeSignature("\"{0}\"")]
        String,

        [Description("Symbol")]
        [DataTypeSignature("@{0}")]
        Symbol,

        [Description("Symbol[]")]
        [DataTypeSignature("@{0}[]")]
        Symbol_Array,

        [Description("[]")]
        [DataTypeSignature("[]")]
        Vector
    }
}
