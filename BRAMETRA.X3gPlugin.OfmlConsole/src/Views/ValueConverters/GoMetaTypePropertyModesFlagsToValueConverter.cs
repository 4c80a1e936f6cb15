/*
 * Binding converter that passes a GoMetaTypePropertyModes value to the GetFlags extension so that
 * the modes set in it can be shown separately.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Data.Extensions;
    using BRAMETRA.Ofml.Packages.ofml.go;
    using BRAMETRA.Wpf.ValueConverters;
    using System;
    using System.Globalization;

    #endregion

    public class GoMetaTypePropertyModesFlagsToValueConverter : BaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a GoMetaTypePropertyModes, including null, becomes null
            // through the as cast and the null-conditional call.
            return (value as GoMetaTypePropertyModes?)?.GetFlags<GoMetaTypePropertyModes>();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a single mode value passes back unchanged. A collection of flags, such as the
            // one Convert returns, becomes null.
            return value as GoMetaTypePropertyModes?;
        }

        #endregion
    }
}
