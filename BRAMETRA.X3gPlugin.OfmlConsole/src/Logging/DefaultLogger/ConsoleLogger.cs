using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger
{
    /// <summary>
    /// A logger that writes log messages to the console.
    /// </summary>
    public class ConsoleLogger : Logger
    {
        /// <summary>
        /// Initializes a new instance of Logger class with default LogMask = LogLevel.None.
        /// </summary>
        internal ConsoleLogger()
            : this(LogLevel.None)
        {
        }

        public bool LogTime { get; set; } = true;

        /// <summary>
        /// Initializes a new instance of Logger class.
        /// </summary>
        /// <param name="logMask">The log mask.</param>
        internal ConsoleLogger( LogLevel logMask )
            : base( logMask )
        {
            IsEnabled = false;
        }

        /// <summary>
        /// Writes the log message to the console, optionally with a time stamp.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="caller">The caller.</param>
        protected override void WriteMessageCore( LogMessage logMessage, Caller caller )
        {
            if( LogTime )
                Console.Write( DateTime.Now.ToString() + ": " );

            if( !string.IsNullOrWhiteSpace( logMessage.Title ) )
                Console.Write( "[" + logMessage.Title + "] " );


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

            Console.WriteLine( outputMessage );
        }
    }
}
