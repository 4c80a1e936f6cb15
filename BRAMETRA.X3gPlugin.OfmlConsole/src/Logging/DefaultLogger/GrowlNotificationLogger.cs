using System;
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger
{
    /// <summary>
    /// Logs each message to an Growl popup window.
    /// </summary>
    public class GrowlNotificationLogger : Logger
    {
        /// <summary>
        /// X3g object to show growl messages.
        /// </summary>
        private readonly IAppManager _AppManager;

        /// <summary>
        /// Initializes a new instance of the GrowlNotificationLogger class.
        /// </summary>
        /// <param name="appManager">app manager</param>
        internal GrowlNotificationLogger( IAppManager appManager )
        {
            _AppManager = appManager;
        }

        /// <summary>
        /// Initializes a new instance of the GrowlNotificationLogger class with specified log level.
        /// </summary>
        /// <param name="appManager">app manager</param>
        /// <param name="logMask">Determines for which serverity this logger will react.</param>
        internal GrowlNotificationLogger( IAppManager appManager, LogLevel logMask )
            : base( logMask )
        {
            _AppManager = appManager;
        }

        /// <summary>
        /// Gets or sets a value indicating if the message title should be ignored (and not displayed).
        /// </summary>
        public bool IgnoreTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Shows the log message, optionally preceded by its title, as a popup notification.
        /// </summary>
        /// <param name="logMessage">Contains the message to be logged.</param>
        /// <param name="caller">Contains information about the source of the message to be logged.</param>
        protected override void WriteMessageCore( LogMessage logMessage, Caller caller )
        {
            string message = string.Empty;

            if( !IgnoreTitle && !string.IsNullOrWhiteSpace( logMessage.Title ) )
                message = logMessage.Title + Environment.NewLine + Environment.NewLine;

            message += logMessage.Message;

            _AppManager.PopUpNotification( message );
        }
    }
}
