/*
 * Holds the settings a text prompt dialog is built from: message, title, prefilled text, an
 * optional input check, icon and button captions. Text properties start empty, the captions start
 * as OK and Cancel, and the icon starts as None.
 */
namespace BRAMETRA.Wpf.Controls.Dialogs
{
    using System;

    public class InputDialogOptions
    {
        public InputDialogOptions() : this(String.Empty)
        {
        }

        /// <summary>
        /// Assigned directly, so a null message stays null instead of empty.
        /// </summary>
        public InputDialogOptions(string message)
        {
            Message = message;
        }

        public string Message { get; set; } = String.Empty;

        public string Title { get; set; } = String.Empty;

        /// <summary>
        /// The preconfigured user input shown when rendering Input Dialogs.
        /// </summary>
        public string DefaultUserInput { get; set; } = String.Empty;

        public Dialogs.DataValidation.TextInputValidationRule ValidationRule { get; set; }

        public InputDialogImage Icon { get; set; } = InputDialogImage.None;

        public string OkButtonText { get; set; } = "OK";

        public string CancelButtonText { get; set; } = "Cancel";
    }
}
