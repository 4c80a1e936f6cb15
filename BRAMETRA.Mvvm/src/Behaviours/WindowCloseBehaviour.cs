/*
 * Attached properties that let XAML bind commands to a window's Closing and Closed events. Setting
 * either property on a Window runs its change callback, which subscribes a handler to the matching
 * event. When the event fires, the handler reads the current command from the property and
 * executes it with the event arguments. For Closing these are CancelEventArgs, so the command can
 * cancel the close. Setting either property on anything other than a Window does nothing.
 */
using System.Windows;
using System.Windows.Input;

namespace BRAMETRA.Mvvm.Behaviours
{
	public static class WindowCloseBehaviour
	{
		#region [ Dependency Properties ]
		/// <summary>
		/// Gets or sets the value of the ClosingCommand attached property to the given UIElement.
		/// </summary>
		public static readonly DependencyProperty ClosingCommandProperty =
			DependencyProperty.RegisterAttached(
				name: "ClosingCommand",
				propertyType: typeof(ICommand),
				ownerType: typeof(WindowCloseBehaviour),
				defaultMetadata: new PropertyMetadata(ClosingCommandPropertyChangedCallback));

		/// <summary>
		/// Gets or sets the value of the ClosedCommand attached property to the given UIElement.
		/// </summary>
		public static readonly DependencyProperty ClosedCommandProperty =
			DependencyProperty.RegisterAttached(
				name: "ClosedCommand",
				propertyType: typeof(ICommand),
				ownerType: typeof(WindowCloseBehaviour),
				defaultMetadata: new PropertyMetadata(ClosedCommandPropertyChangedCallback));
		#endregion

		#region [ Getter & Setter Methods ]
		public static ICommand GetClosingCommand(DependencyObject obj) => (ICommand)obj.GetValue(ClosingCommandProperty);

		public static void SetClosingCommand(DependencyObject obj, ICommand value) => obj.SetValue(ClosingCommandProperty, value);

		public static ICommand GetClosedCommand(DependencyObject obj) => (ICommand)obj.GetValue(ClosedCommandProperty);

		public static void SetClosedCommand(DependencyObject obj, ICommand value) => obj.SetValue(ClosedCommandProperty, value);
		#endregion

		#region [ Callback Methods ]
		private static void ClosingCommandPropertyChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var window = obj as Window;
			if (window is null) return;

			// The command is looked up when the event fires, not when subscribing, so a later
			// rebinding runs the new command.
			window.Closing += (sender, args) => GetClosingCommand(window).Execute(args);
		}

		private static void ClosedCommandPropertyChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var window = obj as Window;
			if (window is null) return;

			// The Closed event's plain EventArgs are passed as the command parameter.
			window.Closed += (sender, args) => GetClosedCommand(window).Execute(args);
		}
		#endregion
	}
}
