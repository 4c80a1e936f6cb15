/*
 * Narrows the checked value to string for rules on typed text.
 */
namespace BRAMETRA.Wpf.Controls.Dialogs.DataValidation
{
    using System.Windows.Controls;

    public abstract class TextInputValidationRule : InputValidationRule<string>
    {
    }
}
