/*
 * Logging contract taking a message object or plain text and a severity, with overloads that carry
 * the caller's file, member and line.
 */
using System.Runtime.CompilerServices;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging
{
    public interface ILogger
    {
        #region Methods

        void WriteMessage(LogMessage logMessage, LogLevel severity);

        /// <summary>
        /// A call with only two arguments binds to the overload without optional parameters. Caller
        /// info is therefore filled in only when a call resolves to this overload.
        /// </summary>
        void WriteMessage(LogMessage logMessage, LogLevel severity, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0);

        void WriteMessage(string message, LogLevel severity);

        void WriteMessage(string message, LogLevel severity, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0);

        #endregion Methods
    }
}
