/*
 * Accepts any input, with no error content; the view model falls back to it when it gets no rule.
 */
using System.Windows.Controls;

namespace BRAMETRA.Wpf.Controls.Dialogs.DataValidation.Internal
{
    internal class AlwaysValidInputValidationRule<T> : InputValidationRule<T>
    {
        public override ValidationResult ValidateInput(T input)
        {
            return new ValidationResult(true, null);
        }
    }
}
