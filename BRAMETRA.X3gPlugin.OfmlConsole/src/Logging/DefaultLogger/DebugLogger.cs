/*
 * Writes log messages to the debugger output through Debug.WriteLine, adding caller details when
 * they are known. It starts disabled, so IsEnabled must be set before it writes anything, though
 * messages still pass on down the chain.
 */
using System.Diagnostics;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger
{
    public class DebugLogger : Logger
    {
        internal DebugLogger()
            : this( LogLevel.None )
        {
        }

        public bool LogTime { get; set; } = true;

        internal DebugLogger( LogLevel logMask )
            : base( logMask )
        {
            IsEnabled = false;
        }

        protected override void WriteMessageCore( LogMessage logMessage, Caller caller )
        {
            string outputMessage = string.Empty;

            if( string.IsNullOrWhiteSpace( caller.FilePath ) )
                outputMessage += logMessage.Message;
            else
                outputMessage += string.Format(
                    "{0} \\{1}_{2}({3})",
                    logMessage.Message,
                    caller.FileName,
                    caller.MemberName,
                    caller.LineNumber );

            Debug.WriteLine( outputMessage );
        }
    }
}
