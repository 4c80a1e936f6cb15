/*
 * Makes a WPF window owned by a native planner window, identified by its handle.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class WindowExtensions
    {
        #region Public Methods

        public static void SetPlannerWindowHndl(this Window window, IntPtr plannerWindowHandle)
        {
            WindowInteropHelper wih = new WindowInteropHelper(window);
            // Creates the native window now, so the owner can be assigned even before the window
            // is first shown.
            wih.EnsureHandle();
            wih.Owner = plannerWindowHandle;
        }

        #endregion Public Methods
    }
}
