/*
 * Removes the overflow area from a WPF ToolBar. While HideOverflowGrid is true, each Loaded looks
 * up the template parts named OverflowGrid and MainPanelBorder. It collapses the first and sets
 * the margin of the second to zero.
 */
using System.Windows;
using System.Windows.Controls;
// ReSharper disable UnusedMember.Global

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.AttachedBehaviours
{
    public class ToolbarHideOverflowGridBehaviour
    {
        public static readonly DependencyProperty HideOverflowGridProperty =
            DependencyProperty.RegisterAttached("HideOverflowGrid", typeof(bool), typeof(ToolbarHideOverflowGridBehaviour), new UIPropertyMetadata(false, OnHideOverflowGridChanged));

        public static bool GetHideOverflowGrid(DependencyObject source)
        {
            return (bool)source.GetValue(HideOverflowGridProperty);
        }

        public static void SetHideOverflowGrid(DependencyObject source, bool value)
        {
            source.SetValue(HideOverflowGridProperty, value);
        }

        private static void OnHideOverflowGridChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var toolBar = sender as ToolBar;
            if (toolBar == null)
            {
                return;
            }
            // The work is done at Loaded, when the template parts can be found by name. Detaching
            // first keeps one handler per toolbar.
            toolBar.Loaded -= ToolBar_Loaded;
            if (e.NewValue is bool newValue && newValue)
            {
                toolBar.Loaded += ToolBar_Loaded;
            }
        }

        private static void ToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is ToolBar toolBar))
            {
                return;
            }
            // Each part is handled on its own, so a template that lacks one of them still gets the
            // other change.
            if (toolBar.Template.FindName("OverflowGrid", toolBar) is FrameworkElement overflowGrid)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }

            if (!(toolBar.Template.FindName("MainPanelBorder", toolBar) is FrameworkElement mainPanelBorder))
            {
                return;
            }
            // An empty Thickness sets all four sides to zero.
            mainPanelBorder.Margin = new Thickness();
        }
    }
}
