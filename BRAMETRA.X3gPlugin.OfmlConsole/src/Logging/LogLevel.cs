/*
 * Bit flags for log severities and output targets, combinable with |.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging
{
    [Flags]
    public enum LogLevel
    {
        None = 0,
        Debug = 1,
        Info = 2,
        Warning = 4,
        Error = 8,
        StatusMsg = 16,
        Growl = 32,

        /// <summary>
        /// Debug, Info, Warning and Error together, value 15, without StatusMsg or Growl.
        /// </summary>
        AllSystem = Debug | Info | Warning | Error
    }
}
