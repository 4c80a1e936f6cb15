namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Checks a radio button or menu item while the bound value is the one its parameter names, and sets that value
    /// when it is checked.
    /// </summary>
    public class ValueToIsCheckedConverter : BaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value?.ToString(), parameter?.ToString());
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConverterHelper.GetBoolValue(value)
                ? TypeDescriptor.GetConverter(targetType).ConvertFromInvariantString(parameter.ToString())
                : Binding.DoNothing;
        }

        #endregion
    }
}
