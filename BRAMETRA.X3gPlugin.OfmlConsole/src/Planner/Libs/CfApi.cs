/*
 * Wraps the native fConfigure export of cfapi.dll, passing the argument string as an ANSI C
 * string. Any exception becomes a false result, with the exception's message returned through
 * failedMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Libs
{
    internal static class CfApi
    {
        internal static class FConfigure
        {
            internal const string EnableFileIO_Arg = "-enableFileIO";

            [DllImport("cfapi.dll", EntryPoint = "fConfigure", CallingConvention = CallingConvention.Cdecl)]
            private static extern void FConfigureCore([MarshalAs(UnmanagedType.LPStr)] string args);

            internal static bool Call(string args, out string failedMessage)
            {
                failedMessage = null;
                try
                {
                    // A missing DLL or entry point surfaces here as a managed exception and is
                    // reported through failedMessage.
                    FConfigureCore(args);
                    return true;
                }
                catch (Exception ex)
                {
                    failedMessage = ex.Message;
                    return false;
                }
            }
        }
    }
}
