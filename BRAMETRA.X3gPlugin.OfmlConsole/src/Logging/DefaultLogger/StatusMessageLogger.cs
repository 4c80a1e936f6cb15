/*
 * Shows each log message as the application's status message through IAppManager.SetStatusMessage,
 * and ignores the caller details.
 */
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger
{
    public class StatusMessageLogger : Logger
    {
        private readonly IAppManager _AppManager;

        internal StatusMessageLogger( IAppManager appManager )
        {
            _AppManager = appManager;
        }

        internal StatusMessageLogger( IAppManager appManager, LogLevel logMask )
            : base( logMask )
        {
            _AppManager = appManager;
        }

        protected override void WriteMessageCore( LogMessage logMessage, Caller caller )
        {
            // The separator has no trailing space, so title "Load" and message "ok" give "Load
            // :ok"; a blank title gives just the message.
            string message = string.IsNullOrWhiteSpace( logMessage.Title ) ? string.Empty : ( logMessage.Title + " :" );
            message += logMessage.Message;

            _AppManager.SetStatusMessage( message );
        }
    }
}
