/*
 * Multi-binding converter that renders a method signature view model as a list of WPF Inline runs.
 * Two boolean switches decide whether parameter types and the return type appear. The switches are
 * combined into SignatureSchemaOptions flags and handed to the view model's ToInlineText, which
 * builds the actual runs. Any unexpected input yields an empty list instead of error text, so the
 * bound text element simply stays blank.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.ValueConverters
{
    #region Usings ---------------------------------------------------------------

    using BRAMETRA.Wpf.ValueConverters;
    using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
    using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Documents;

    #endregion

    public class SignatureSchemaOptionsToSignatureConverter : MultiBaseConverter
    {
        #region Methods ----------------------------------------------------------

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects three values in this order: the MethodSignatureViewModel, the
            // show-parameter-type flag and the show-return-type flag.
            if (values.Count() != 3)
            {
                return new List<Inline>();
            }

            if (!(values[0] is MethodSignatureViewModel viewModel))
            {
                return new List<Inline>();
            }

            // A flag that is not yet a bool, for example while its binding is unresolved, also
            // yields an empty list.
            if (!(values[1] is bool showParameterType))
            {
                return new List<Inline>();
            }

            if (!(values[2] is bool showReturnType))
            {
                return new List<Inline>();
            }

            // The flags start at None and are OR-ed in one by one. With both switches true the
            // result is ShowParameterType | ShowReturnType, and with both false ToInlineText
            // receives None.
            var schemaOptions = SignatureSchemaOptions.None;
            if (showParameterType)
            {
                schemaOptions |= SignatureSchemaOptions.ShowParameterType;
            }

            if (showReturnType)
            {
                schemaOptions |= SignatureSchemaOptions.ShowReturnType;
            }

            return viewModel.ToInlineText(schemaOptions);
        }

        public override object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // No reverse conversion is done, because the rendered signature is display-only.
            return null;
        }

        #endregion
    }
}
