/*
 * Turns a list of strings into a multi-line text for a text box and back.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Edits a list of names as text with one name a line; empty lines are dropped.
    /// </summary>
    [ValueConversion(typeof(List<string>), typeof(string))]
    public class StringListToLinesConverter : BaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value or one that is not a string sequence shows as empty text; for example
            // ["a", "b"] becomes "a" and "b" on two lines.
            return string.Join(Environment.NewLine, (value as IEnumerable<string>) ?? Enumerable.Empty<string>());
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // CR and LF are split on separately, so a CRLF line break leaves an empty entry that
            // RemoveEmptyEntries drops: "a\r\n\r\nb" gives ["a", "b"]. Lines of only spaces are
            // kept. Null text gives an empty list.
            return (value as string ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        #endregion
    }
}
