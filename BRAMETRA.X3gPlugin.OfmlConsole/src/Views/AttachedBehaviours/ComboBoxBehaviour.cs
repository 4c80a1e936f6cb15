/*
 * Lets an editable combo box fill its text with names taken from the attached item instance.
 * Setting InsertOfmlItemInstanceNameOnRightCtrl to true hooks KeyDown. Right Ctrl inserts the
 * command object's name. Right Ctrl+F drops the last dot-separated segment of the selection. Right
 * Ctrl+D replaces the selection with a child name, moving to the next child on each press. Every
 * step leaves its new text selected, and the F and D steps need a selection. Pressing Right Ctrl,
 * which inserts the name, and then F or D therefore chains them. All edits go to the combo box's
 * inner text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRAMETRA.Data.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
// ReSharper disable UnusedMember.Global

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.AttachedBehaviours
{
    public class ComboBoxBehaviour
    {
        /// <summary>
        /// The item whose names are inserted is read at each key press, so rebinding it needs no
        /// re-attach. With no item set, the keys do nothing.
        /// </summary>
        public static readonly DependencyProperty OfmlItemInstanceProperty =
            DependencyProperty.RegisterAttached("OfmlItemInstance", typeof(IOfmlItemInstance), typeof(ComboBoxBehaviour), new PropertyMetadata(default(IOfmlItemInstance)));
        public static readonly DependencyProperty InsertOfmlItemInstanceNameOnRightCtrlProperty =
            DependencyProperty.RegisterAttached("InsertOfmlItemInstanceNameOnRightCtrl", typeof(bool), typeof(ComboBoxBehaviour), new UIPropertyMetadata(false, OnInsertOfmlItemInstanceNameOnRightCtrlChanged));
        /// <summary>
        /// Chooses the child set that Right Ctrl+D cycles through: true uses
        /// GetChildrenOption.OnlyElements, false uses All.
        /// </summary>
        public static readonly DependencyProperty InsertOnlyChildElementsProperty =
            DependencyProperty.RegisterAttached("InsertOnlyChildElements", typeof(bool), typeof(ComboBoxBehaviour), new PropertyMetadata(false));

        public static bool GetInsertOfmlItemInstanceNameOnRightCtrl(DependencyObject obj)
        {
            return (bool)obj.GetValue(InsertOfmlItemInstanceNameOnRightCtrlProperty);
        }

        public static bool GetInsertOnlyChildElements(DependencyObject obj)
        {
            return (bool)obj.GetValue(InsertOnlyChildElementsProperty);
        }

        public static IOfmlItemInstance GetOfmlItemInstance(DependencyObject obj)
        {
            return (IOfmlItemInstance)obj.GetValue(OfmlItemInstanceProperty);
        }

        public static void SetInsertOfmlItemInstanceNameOnRightCtrl(DependencyObject obj, bool value)
        {
            obj.SetValue(InsertOfmlItemInstanceNameOnRightCtrlProperty, value);
        }

        public static void SetInsertOnlyChildElements(DependencyObject obj, bool value)
        {
            obj.SetValue(InsertOnlyChildElementsProperty, value);
        }

        public static void SetOfmlItemInstance(DependencyObject obj, IOfmlItemInstance value)
        {
            obj.SetValue(OfmlItemInstanceProperty, value);
        }

        private static void OnInsertOfmlItemInstanceNameOnRightCtrlChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox == null)
            {
                return;
            }
            // Detaching before attaching keeps one handler per combo box when true is set again,
            // and leaves it detached for false.
            comboBox.KeyDown -= ComboBox_KeyDown;
            if (e.NewValue is bool newValue && newValue)
            {
                comboBox.KeyDown += ComboBox_KeyDown;
            }
        }

        private static void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets through Right Ctrl itself, and F or D pressed while Right Ctrl is down; all
            // other keys are left to the combo box.
            if (e.Key != Key.RightCtrl && (e.Key != Key.F || !Keyboard.IsKeyDown(Key.RightCtrl)) && (e.Key != Key.D || !Keyboard.IsKeyDown(Key.RightCtrl)))
            {
                return;
            }
            if (!(sender is ComboBox comboBox))
            {
                return;
            }
            var ofmlItemInstance = GetOfmlItemInstance(comboBox);
            if (ofmlItemInstance == null)
            {
                return;
            }
            TextBox textBox = null;
            // If the editable text box cannot be obtained, whether by exception or by null, the
            // key press is ignored.
            try
            {
                textBox = comboBox.GetEditableTextBox();
            }
            catch (Exception)
            {
                // ignored
            }
            if (textBox == null)
            {
                return;
            }
            if (e.Key == Key.RightCtrl)
            {
                InsertOfmlItemInstanceName(textBox, ofmlItemInstance);
                return;
            }
            if (e.Key == Key.F && Keyboard.IsKeyDown(Key.RightCtrl))
            {
                InsertOfmlItemInstanceFathersName(textBox, ofmlItemInstance);
                return;
            }
            if (!(e.Key == Key.D && Keyboard.IsKeyDown(Key.RightCtrl)))
            {
                return;
            }
            var childrenOption = GetInsertOnlyChildElements(comboBox) ? GetChildrenOption.OnlyElements : GetChildrenOption.All;
            InsertOfmlItemInstanceChildName(textBox, ofmlItemInstance, childrenOption);
        }

        /// <summary>
        /// Replaces the selection with the command object's name at the caret and selects the
        /// inserted name, so F or D can act on it next. Example: text "a.b", caret 3 and name "X.Y"
        /// give "a.bX.Y" with selection start 3 and length 3.
        /// </summary>
        private static void InsertOfmlItemInstanceName(TextBox textBox, IOfmlItemInstance ofmlItemInstance)
        {
            var text = textBox.Text;
            var caretIndex = textBox.CaretIndex;
            if (textBox.SelectionLength > 0)
            {
                text = text.Remove(caretIndex, textBox.SelectionLength);
            }
            text = text.Insert(caretIndex, ofmlItemInstance.CommandObject.Name);
            textBox.Text = text;
            textBox.SelectionStart = caretIndex;
            textBox.SelectionLength = ofmlItemInstance.CommandObject.Name.Length;
        }

        private static void InsertOfmlItemInstanceFathersName(TextBox textBox, IOfmlItemInstance ofmlItemInstance)
        {
            if (textBox.SelectionLength == 0)
            {
                return;
            }
            var selectedName = textBox.Text.Substring(textBox.SelectionStart, textBox.SelectionLength);
            // The selection must contain, or be contained in, the command object's name; otherwise
            // the key press changes nothing.
            if (!ofmlItemInstance.CommandObject.Name.Contains(selectedName) && !selectedName.Contains(ofmlItemInstance.CommandObject.Name))
            {
                return;
            }
            // Drops the last dot segment. Example: "Desk.Top.Leg" becomes "Desk.Top", then "Desk";
            // a selection with no dot is left as it is.
            var parts = selectedName.Split('.');
            if (parts.Length == 1)
            {
                return;
            }
            var selectionStart = textBox.SelectionStart;
            var newSelectionText = string.Join(".", parts, 0, parts.Length - 1);
            var text = textBox.Text;
            text = text.Remove(selectionStart, textBox.SelectionLength);
            text = text.Insert(selectionStart, newSelectionText);
            textBox.Text = text;
            textBox.SelectionStart = selectionStart;
            textBox.SelectionLength = newSelectionText.Length;
        }

        private static void InsertOfmlItemInstanceChildName(TextBox textBox, IOfmlItemInstance ofmlItemInstance, GetChildrenOption childrenOption)
        {
            if (textBox.SelectionLength == 0)
            {
                return;
            }
            // Cycles through the children. A selection that matches no child name exactly becomes
            // the first child, and a match becomes the next child, wrapping from the last back to
            // the first. Example with A, B, C: "B" gives "C", "C" gives "A", "Z" gives "A".
            var children = ofmlItemInstance.CommandObject.GetChildren(childrenOption).ToList();
            if (children.IsNullOrEmpty())
            {
                return;
            }
            var selectedName = textBox.Text.Substring(textBox.SelectionStart, textBox.SelectionLength);
            var ofmlElement = children.Where(x => x.Name == selectedName).FirstOrDefault();
            if (ofmlElement == null)
            {
                ofmlElement = children.FirstOrDefault();
            }
            else
            {
                var elementIndex = children.IndexOf(ofmlElement);
                ofmlElement = elementIndex < (children.Count - 1) ? children.ElementAtOrDefault(elementIndex + 1) : children.FirstOrDefault();
            }
            var selectionStart = textBox.SelectionStart;
            var text = textBox.Text;
            // Falls back to the instance's own Name if the chosen child is null. The result stays
            // selected, so the next Right Ctrl+D continues the cycle from it.
            var newSelectionText = ofmlElement?.Name ?? ofmlItemInstance.Name;
            text = text.Remove(selectionStart, textBox.SelectionLength);
            text = text.Insert(selectionStart, newSelectionText);
            textBox.Text = text;
            textBox.SelectionStart = selectionStart;
            textBox.SelectionLength = newSelectionText.Length;
        }
    }
}
