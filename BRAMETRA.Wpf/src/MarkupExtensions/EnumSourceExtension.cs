/*
 * Supplies every value of an enumeration type to markup, checking the type when it is assigned and
 * requiring it again when the value is requested. A nullable enumeration gives an array one slot
 * longer than the value list, typed as the nullable enum, so its first slot holds null.
 */
using System;

namespace BRAMETRA.Wpf.MarkupExtensions
{

    /// <summary>
    /// A markup extension that takes in an enumeration type (i.e. DayOfWeek) and outputs
    /// all of its values. For a nullable enumeration type the first item is left empty.
    /// </summary>
    public class EnumSourceExtension : MarkupExtensionBase
    {


        #region Constructors

        public EnumSourceExtension()
        {
        }

        public EnumSourceExtension(Type enumType)
        {
            EnumType = enumType;
        }

        #endregion


        #region Properties

        private Type _EnumType;

        public Type EnumType
        {
            get
            {
                return _EnumType;
            }

            set
            {
                if (_EnumType == value)
                {
                    return;
                }

                // Null is accepted here so the type can be set later; ProvideValueCore rejects it.
                if (value != null)
                {
                    // For DayOfWeek? the check runs on DayOfWeek.
                    Type enumType = Nullable.GetUnderlyingType(value) ?? value;
                    if (!enumType.IsEnum)
                    {
                        throw new ArgumentException("Type must be a type of an Enum.");    
                    }
                }

                _EnumType = value;
            }
        }

        #endregion


        #region Methods

        protected override object ProvideValueCore()
        {
            if (_EnumType == null)
            {
                throw new InvalidOperationException("The EnumType must be specified and can not be null.");
            }

            Type enumType = Nullable.GetUnderlyingType(_EnumType) ?? _EnumType;
            Array values = Enum.GetValues(enumType);

            // Equal only when EnumType is not nullable.
            if (enumType == _EnumType)
            {
                return values;
            }

            // Example: DayOfWeek? makes 8 slots, null and then the seven values from index 1 onward.
            Array tempArray = Array.CreateInstance(_EnumType, values.Length + 1);
            for (int i = 0; i < values.Length; i++)
                tempArray.SetValue(values.GetValue(i), i + 1);
            return tempArray;
        }

        #endregion
    }
}
