using System.Runtime.CompilerServices;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging
{
    public abstract class Logger : ILogger
    {
        public bool IsEnabled { get; set; } = true;


        /// <summary>
        /// Initializes a new instance of the <see cref="Logger"/> class.
        /// </summary>
        protected Logger()
            : this( LogLevel.None )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Logger"/> class.
        /// </summary>
        protected Logger( LogLevel logMask )
        {
            this.LogMask = logMask;
        }

        /// <summary>
        /// Gets or sets the logmask which shows where a logger broadcast the messages.
        /// </summary>
        /// <value>
        /// The log mask.
        /// </value>
        public LogLevel LogMask { get; set; }

        /// <summary>
        /// internal variable for next logger so that clients can not break the sequence
        /// </summary>
        internal Logger NextLogger { get; private set; }


        /// <summary>
        /// Writes the message in the endpoint.
        /// </summary>
        /// <param name="message">The message which to be sent to endpoint .</param>
        /// <param name="severity">The Severity or LogMask</param>
        public void WriteMessage( string message, LogLevel severity )
        {
            this.WriteMessage( message, severity, null, null, -1 );
        }

        /// <summary>
        /// Writes the message in the endpoint.
        /// </summary>
        /// <param name="message">The message which to be sent to endpoint .</param>
        /// <param name="severity">The Severity or LogMask</param>
        /// <param name="file">The name of calling file</param>
        /// <param name="member">The name of calling function</param>
        /// <param name="line">The Code line Number from which method is called</param>
        public void WriteMessage(
            string message,
            LogLevel severity,
            [CallerFilePath] string file = "",
            [CallerMemberName] string member = "",
            [CallerLineNumber] int line = 0 )
        {
            this.WriteMessage( new LogMessage( message ), severity, file, member, line );

        }


        /// <summary>
        /// Writes the message in the endpoint.
        /// </summary>
        /// <param name="logMessage">The <see cref="LogMessage"/> which to be sent to endpoint .</param>
        /// <param name="severity">The Severity or LogMask</param>
        public void WriteMessage( LogMessage logMessage, LogLevel severity )
        {
            this.WriteMessage(logMessage, severity, null, null, -1);
        }

        /// <summary>
        /// Writes the message in the endpoint.
        /// </summary>
        /// <param name="logMessage">The <see cref="LogMessage"/> which to be sent to endpoint .</param>
        /// <param name="severity">The Severity or LogMask</param>
        /// <param name="file">The name of calling file</param>
        /// <param name="member">The name of calling function</param>
        /// <param name="line">The Code line Number from which method is called</param>
        public void WriteMessage(
            LogMessage logMessage,
            LogLevel severity,
            [CallerFilePath] string file = "",
            [CallerMemberName] string member = "",
            [CallerLineNumber] int line = 0 )
        {
            if( this.IsEnabled 
                && this.MessageMustBeLogged( severity ) )
            {
                this.WriteMessageCore( logMessage, new Caller() {
                    FilePath = file,
                    MemberName = member,
                    LineNumber = line
                } );
            }
            this.NextLogger?.WriteMessage( logMessage, severity, file, member, line );
        }



        internal void SetNextLogger( Logger logger )
        {
            Logger tempLogger = this.NextLogger;
            this.NextLogger = logger;
            logger.AppendLoggerAtEnd( tempLogger );
        }

        internal void AppendLoggerAtEnd( Logger logger )
        {
            if( this.NextLogger != null )
                this.NextLogger.AppendLoggerAtEnd( logger );
            else
                this.NextLogger = logger;
        }

        /// <summary>
        /// Override this method to write your message  to an endpoint.
        /// </summary>
        /// <param name="logMessage"></param>
        /// <param name="caller"></param>
        protected abstract void WriteMessageCore( LogMessage logMessage, Caller caller );

        /// <summary>
        /// Default implementation of verifying whether the message can be logged to an endpoint.
        /// </summary>
        /// <param name="severity">The Severity or LogMask</param>
        /// <returns></returns>
        protected virtual bool MessageMustBeLogged( LogLevel severity )
        {
            // when the next line executes, severity is when we want to log the message.
            return ( LogMask & severity ) != 0;
        }
    }
}
