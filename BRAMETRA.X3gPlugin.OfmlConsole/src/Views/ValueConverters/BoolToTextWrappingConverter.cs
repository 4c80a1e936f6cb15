/*
 * Binding converter that maps a boolean onto a TextWrapping mode, so a single flag can switch text
 * wrapping on or off.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    #endregion

    [ValueConversion(typeof(bool), typeof(TextWrapping))]
    public class BoolToTextWrappingConverter : BaseConverter
    {
        #region Properties -------------------------------------------------------

        /// <summary>
        /// Picks which wrapping mode a true input produces: false (the default) gives Wrap, and
        /// true gives WrapWithOverflow.
        /// </summary>
        public bool WrapWithOverflow
        {
            get;
            set;
        }

        #endregion

        #region Methods ----------------------------------------------------------

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConverterHelper.GetBoolValue decides what counts as true, so how non-bool or null
            // inputs behave depends on that helper.
            if (ConverterHelper.GetBoolValue(value))
            {
                return this.WrapWithOverflow ? TextWrapping.WrapWithOverflow : TextWrapping.Wrap;
            }
            else
            {
                return TextWrapping.NoWrap;
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both Wrap and WrapWithOverflow map back to true, so the reverse direction loses
            // which wrapping mode was used. A value that is not a TextWrapping throws on the cast.
            return !((TextWrapping)value == TextWrapping.NoWrap);
        }

        #endregion
    }
}
