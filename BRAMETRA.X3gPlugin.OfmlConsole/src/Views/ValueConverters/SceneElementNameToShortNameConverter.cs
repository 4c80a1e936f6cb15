/*
 * Binding converter that shortens dotted scene element names for display. It keeps the first two
 * and last two segments and elides the middle ones.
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

    [ValueConversion(typeof(string), typeof(string))]
    public class SceneElementNameToShortNameConverter : BaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on ToString, so the binding needs a non-null name.
            return this.GetShortSceneElementName(value.ToString());
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        private string GetShortSceneElementName(string name)
        {
            var tokens = name.Split('.');
            // Names with four or fewer dot-separated segments come back unchanged, since eliding
            // would shorten nothing.
            if (tokens.Length <= 4)
            {
                return name;
            }

            // Example: "a.b.c.d.e" splits into five tokens and becomes "a.b...d.e", with tokens 0,
            // 1, 3 and 4 kept. Empty segments from doubled dots count as tokens too.
            return tokens[0] + "." + tokens[1] + "..." + tokens[tokens.Length - 2] + "." + tokens[tokens.Length - 1];
        }

        #endregion
    }
}
