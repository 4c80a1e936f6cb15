namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails;
    using System;
    using System.Globalization;

    #endregion

    /// <summary>
    /// Lists the rows of the detail in the first value; the further values only make the binding list them again
    /// when the detail reports that all of its properties changed.
    /// </summary>
    public class DetailsToRowsConverter : MultiBaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return DetailsRowViewModel.GetRows(values[0]);
        }

        public override object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
