/*
 * Returns the text box inside an editable WPF ComboBox's control template. Combo boxes that are
 * not loaded or not editable are rejected with NotSupportedException, and the method returns null
 * when the part cannot be found.
 */
using System;
using System.Windows.Controls;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class ComboBoxExtensions
    {
        public static TextBox GetEditableTextBox(this ComboBox comboBox)
        {
            if (!comboBox.IsLoaded)
                throw new NotSupportedException($"Cannot find editable textbox of {nameof(ComboBox)}. {nameof(ComboBox)} is not loaded.");

            if (!comboBox.IsEditable)
                throw new NotSupportedException($"Cannot find editable textbox of {nameof(ComboBox)}. {nameof(ComboBox)} must be editable.");

            TextBox retVal = null;
            try
            {
                // Template parts can only be found once the template has been applied, which is
                // why the loaded check runs first. Any exception thrown by the lookup is swallowed
                // and null is returned.
                retVal = comboBox.Template?.FindName("PART_EditableTextBox", comboBox) as TextBox;
            }
            catch (Exception)
            {
            }

            return retVal;
        }
    }
}
