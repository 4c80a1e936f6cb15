/*
 * Icon choices for input dialogs; the zero default is Application, not None.
 */
namespace BRAMETRA.Wpf.Controls.Dialogs
{
	public enum InputDialogImage
	{
		Application,
		Asterisk,
		Error,
		Exclamation,
		Hand,
		Information,
		None,
		Question,
		Warning,
		WinLogo,
		Shield,
		Sorting,
		NewDocument
	}
}
