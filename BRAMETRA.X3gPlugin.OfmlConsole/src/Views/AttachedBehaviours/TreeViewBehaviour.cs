/*
 * Runs a bound command whenever a TreeView's selection changes. Setting SelectedItemChangedCommand
 * hooks SelectedItemChanged and records the tree view in a shared weak table, and setting it to
 * null unhooks it. At each selection change the handler reads the current command and parameter
 * from the attached properties, so both can be rebound without re-hooking. The selected item
 * itself is not passed; the command receives only the bound parameter.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.AttachedBehaviours
{
    /// <summary>
    /// Provides attached properties that cause TreeView to support SelectedItemChangedCommand and SelectedItemChangedCommandParameter.
    /// Whenever SelectedItem of the TreeView changes, if <see cref="SelectedItemChangedCommandProperty"/> is provided, <see cref="ICommand.CanExecute"/> and <see cref="ICommand.Execute"/> is called on the command with the provided <see cref="SelectedItemChangedCommandParameterProperty"/>.</summary>
    public class TreeViewBehaviour
    {
        /// <summary>
        /// Maps each tree view to whether the handler is hooked at the moment, so replacing one
        /// command with another does not add a second handler. A discarded tree view leaves the table.
        /// </summary>
        private static readonly ConditionalWeakTable<TreeView, StrongBox<bool>> _ObservedTreeViews = new ConditionalWeakTable<TreeView, StrongBox<bool>>();

        public static readonly DependencyProperty SelectedItemChangedCommandProperty =
            DependencyProperty.RegisterAttached("SelectedItemChangedCommand", typeof(ICommand), typeof(TreeViewBehaviour), new UIPropertyMetadata(null, OnSelectedItemChangedCommandChanged));

        /// <summary>
        /// Has no change callback; its value is read only when the selection changes.
        /// </summary>
        public static readonly DependencyProperty SelectedItemChangedCommandParameterProperty =
            DependencyProperty.RegisterAttached("SelectedItemChangedCommandParameter", typeof(object), typeof(TreeViewBehaviour), new PropertyMetadata());

        public static ICommand GetSelectedItemChangedCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(SelectedItemChangedCommandProperty);
        }

        public static object GetSelectedItemChangedCommandParameter(DependencyObject obj)
        {
            return obj.GetValue(SelectedItemChangedCommandParameterProperty);
        }

        public static void SetSelectedItemChangedCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(SelectedItemChangedCommandProperty, value);
        }

        public static void SetSelectedItemChangedCommandParameter(DependencyObject obj, object value)
        {
            obj.SetValue(SelectedItemChangedCommandParameterProperty, value);
        }

        private static void OnSelectedItemChangedCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var treeView = d as TreeView;
            if (treeView == null)
            {
                return;
            }
            // Example: setting command A hooks the handler and stores true. Setting B finds true
            // and adds nothing. Null unhooks the handler and stores false. Setting C then hooks it
            // again.
            if (e.NewValue == null)
            {
                treeView.SelectedItemChanged -= TreeViewBehaviour_SelectedItemChanged;
                _ObservedTreeViews.GetOrCreateValue(treeView).Value = false;
                return;
            }
            var alreadyObserving = _ObservedTreeViews.GetOrCreateValue(treeView);
            if (!alreadyObserving.Value)
            {
                treeView.SelectedItemChanged += TreeViewBehaviour_SelectedItemChanged;
                alreadyObserving.Value = true;
            }
        }

        private static void TreeViewBehaviour_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!(sender is TreeView treeView))
            {
                return;
            }
            var command = GetSelectedItemChangedCommand(treeView);
            // A command removed between events ends the handler without effect.
            if (command == null)
            {
                return;
            }
            var parameter = GetSelectedItemChangedCommandParameter(treeView);
            if (!command.CanExecute(parameter))
            {
                return;
            }
            command.Execute(parameter);
        }
    }
}
