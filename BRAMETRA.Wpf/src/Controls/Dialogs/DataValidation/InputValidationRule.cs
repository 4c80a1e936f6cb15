/*
 * Base contract for checking dialog input and returning a WPF ValidationResult.
 */
namespace BRAMETRA.Wpf.Controls.Dialogs.DataValidation
{
    using System.Windows.Controls;

    public abstract class InputValidationRule<T>
    {
        public abstract ValidationResult ValidateInput(T input);
    }
}
