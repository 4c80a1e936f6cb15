/*
 * Maps a dialog image choice to the matching System.Drawing system icon so a dialog can show it.
 * None and any value outside the enumeration both give null, so callers must cope with having no
 * icon.
 */
using System.Drawing;
using BRAMETRA.Wpf.Controls.Dialogs;

namespace BRAMETRA.Wpf.Extensions
{
	public static class InputDialogImageExtensions
	{
		public static Icon GetSystemIcon(this InputDialogImage dialogImage)
		{
			switch (dialogImage)
			{
				case InputDialogImage.Application:
					return SystemIcons.Application;

				case InputDialogImage.Asterisk:
					return SystemIcons.Asterisk;

				case InputDialogImage.Error:
					return SystemIcons.Error;

				case InputDialogImage.Exclamation:
					return SystemIcons.Exclamation;

				case InputDialogImage.Hand:
					return SystemIcons.Hand;

				case InputDialogImage.Information:
					return SystemIcons.Information;

				case InputDialogImage.Question:
					return SystemIcons.Question;

				case InputDialogImage.Warning:
					return SystemIcons.Warning;

				case InputDialogImage.WinLogo:
					return SystemIcons.WinLogo;

				case InputDialogImage.Shield:
					return SystemIcons.Shield;

                case InputDialogImage.None:
                    return null;

				default:
					return null;
			}
		}
	}
}
