/*
 * Replaces a TextBlock's inline content with the list of Inline elements assigned to InlineText,
 * so formatted runs can be bound.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.AttachedBehaviours
{
    public class TextBlockBehaviour
    {
        public static readonly DependencyProperty InlineTextProperty =
            DependencyProperty.RegisterAttached("InlineText", typeof(List<Inline>), typeof(TextBlockBehaviour), new UIPropertyMetadata(null, OnInlineTextChanged));

        public static List<Inline> GetInlineText(DependencyObject obj)
        {
            return (List<Inline>)obj.GetValue(InlineTextProperty);
        }

        public static void SetInlineText(DependencyObject obj, List<Inline> value)
        {
            obj.SetValue(InlineTextProperty, value);
        }

        private static void OnInlineTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock))
            {
                return;
            }
            // Clearing first makes a new list replace the old content rather than add to it, and
            // null leaves the block empty. Changing items inside the same list later does not
            // update the block.
            textBlock.Inlines.Clear();
            if (e.NewValue is List<Inline> inlines)
            {
                textBlock.Inlines.AddRange(inlines);
            }
        }
    }
}
