/*
 * Binding converter that puts the tree filter's match count into the localized TreeFilterMatches
 * format text.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    [ValueConversion(typeof(int), typeof(string))]
    public class OfmlTreeFilterMatchesToTextConverter : BaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int result = -1;
            // The value is parsed from its string form using invariant culture. If parsing fails,
            // TryParse sets result to 0 and overwrites the -1, so text like "abc" shows 0 matches.
            // A null value throws on ToString.
            int.TryParse(value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);

            return string.Format(Localization.Views.OfmlTreeView.TreeFilterMatches, result);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the source untouched, so the text never flows back.
            return Binding.DoNothing;
        }

        #endregion
    }
}
