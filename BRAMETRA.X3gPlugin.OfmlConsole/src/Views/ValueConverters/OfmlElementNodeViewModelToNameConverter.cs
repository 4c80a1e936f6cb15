/*
 * Multi-binding converter that chooses the label of an OFML element tree node. Root nodes show
 * Name. Other nodes show Name or LocalName, depending on a boolean full-name switch bound as the
 * second value.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
    using System;
    using System.Globalization;
    using System.Linq;

    #endregion

    public class OfmlElementNodeViewModelToNameConverter : MultiBaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects exactly two values in this order: the node view model, then the
            // show-full-name flag. Any other count returns the error text.
            if (values.Count() != 2)
            {
                return "MultiBindingError";
            }

            if (!(values[0] is OfmlElementNodeViewModel viewModel))
            {
                return "MultiBindingError";
            }

            // Root objects are checked before the flag is read, so a root still shows its Name
            // while the second value is not yet a bool.
            if (viewModel.IsRootObject)
            {
                return viewModel.Name;
            }

            if (!(values[1] is bool showFullName))
            {
                return "MultiBindingError";
            }

            // With the switch off, a non-root node shows only its LocalName instead of the full
            // Name.
            if (!showFullName)
            {
                return viewModel.LocalName;
            }

            return viewModel.Name;
        }

        public override object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // No reverse conversion is done, and nothing is passed back to the sources.
            return null;
        }

        #endregion
    }
}
