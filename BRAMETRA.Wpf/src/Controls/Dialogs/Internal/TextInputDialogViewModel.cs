/*
 * Backs the text prompt dialog by holding the typed text and registering a check for it with the
 * validation base class. The view can then tell whether the input is acceptable and why not. A
 * null rule is replaced by one that accepts everything.
 */
using System;
using BRAMETRA.Mvvm;
using BRAMETRA.Wpf.Controls.Dialogs.DataValidation;
using BRAMETRA.Wpf.Controls.Dialogs.DataValidation.Internal;

namespace BRAMETRA.Wpf.Controls.Dialogs.Internal
{
    internal class TextInputDialogViewModel : ValidationViewModelBase
    {
        internal TextInputDialogViewModel() : this(new AlwaysValidInputValidationRule<string>())
        {
        }

        internal TextInputDialogViewModel(InputValidationRule<string> validationRule)
        {
            ValidationRule = validationRule ?? new AlwaysValidInputValidationRule<string>();
            // Each evaluation calls ValidateInput again. The message is empty when the rule gives
            // no error content.
            AddValidationRule(nameof(UserInput), () => ValidationRule.ValidateInput(UserInput).IsValid,
                () => ValidationRule.ValidateInput(UserInput).ErrorContent?.ToString() ?? String.Empty);
        }

        public string UserInput
        {
            get { return _UserInput; }
            set { SetProperty(ref _UserInput, value, nameof(UserInput)); }
        }

        private string _UserInput;

        private InputValidationRule<string> ValidationRule { get; }

    }
}
