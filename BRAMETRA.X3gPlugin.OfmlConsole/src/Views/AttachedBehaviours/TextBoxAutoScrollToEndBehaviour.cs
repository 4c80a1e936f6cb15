/*
 * Keeps a TextBox showing its newest text: while AutoScollToEnd is true, every text change moves
 * the caret to the end and scrolls there.
 */
using System.Windows;
using System.Windows.Controls;
// ReSharper disable UnusedMember.Global

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.AttachedBehaviours
{
    public class TextBoxAutoScrollToEndBehaviour
    {
        public static readonly DependencyProperty AutoScollToEndProperty =
            DependencyProperty.RegisterAttached("AutoScollToEnd", typeof(bool), typeof(TextBoxAutoScrollToEndBehaviour), new UIPropertyMetadata(false, OnAutoScollToEndChanged));

        public static bool GetAutoScollToEnd(DependencyObject source)
        {
            return (bool)source.GetValue(AutoScollToEndProperty);
        }

        public static void SetAutoScollToEnd(DependencyObject source, bool value)
        {
            source.SetValue(AutoScollToEndProperty, value);
        }

        private static void OnAutoScollToEndChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            // Detaching first avoids a second handler when true is set again, and false leaves it
            // detached.
            textBox.TextChanged -= TextBox_TextChanged;
            if (e.NewValue is bool newValue && newValue)
            {
                textBox.TextChanged += TextBox_TextChanged;
            }
        }

        private static void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!(sender is TextBox textBox))
            {
                return;
            }
            // This runs on every change, including the user's own typing, so the caret jumps to
            // the end each time. Example: appending a line to a three-line log scrolls the fourth
            // line into view.
            textBox.CaretIndex = textBox.Text.Length;
            textBox.ScrollToEnd();
        }
    }
}
