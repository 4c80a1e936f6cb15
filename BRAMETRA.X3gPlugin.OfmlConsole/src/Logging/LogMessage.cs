namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging
{
    public class LogMessage
    {
        public LogMessage( string message )
            : this( message, string.Empty )
        {
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; } = string.Empty;

        /// <summary>
        /// Gets the title or identifier for source object.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get;  } = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogMessage"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title or identifier for source object</param>
        public LogMessage( string message, string title)
        {
            this.Message = message;
            this.Title = title;
        }
    }
}
