/*
 * Builds and fronts the chain of loggers that messages are written through. The constructor starts
 * the chain with a console logger and then appends debug, popup, planner log file and status
 * message loggers in that order. Every WriteMessage overload hands the message to the head, and
 * each logger passes it to the next whether or not it wrote it itself. AddLogger refuses a second
 * logger of the same exact runtime type.
 */
using System.Runtime.CompilerServices;
using X3g.Plugin;
using DefaultLogger = BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging
{
    public class PluginLog : ILogger
    {
        /// <summary>
        /// Head of the chain; every lookup and every write starts here.
        /// </summary>
        private Logger Log;

        internal PluginLog( IAppManager appManager, X3g.Plugin.Logger plannerLog )
        {
            // ConsoleLogger and DebugLogger disable themselves in their constructors, so they
            // write nothing until IsEnabled is set, despite these masks. The other three loggers
            // keep LogLevel.None as their mask until LogMask is changed.
            Log = new DefaultLogger.ConsoleLogger(
                LogLevel.Debug | LogLevel.Info | LogLevel.Warning
                | LogLevel.Error | LogLevel.StatusMsg | LogLevel.Growl );
           
            AddLogger( new DefaultLogger.DebugLogger( LogLevel.AllSystem ) );
            AddLogger( new DefaultLogger.GrowlNotificationLogger( appManager ) );
            AddLogger( new DefaultLogger.LogFileLogger( plannerLog ) );
            AddLogger( new DefaultLogger.StatusMessageLogger( appManager ) );
        }

        /// <summary>
        /// Adds the specified logger.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <exception cref="System.ArgumentException">Logger is already registered. You can not register the same logger twice! - logger</exception>
        public void AddLogger( Logger logger )
        {
            // The comparison uses the exact runtime type, so a subclass of a registered logger is
            // accepted as a separate entry.
            if( this.IsLoggerRegistered( logger.GetType() ) )
                throw new System.ArgumentException( "Logger is already registered. You can not register the same logger twice!", nameof( logger ) );

            this.Log.AppendLoggerAtEnd( logger );
        }

        /// <summary>
        /// Gets logger of specified type,
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetLogger<T>()
            where T : Logger
        {
            // Returns null when no logger of exactly type T is in the chain.
            return this.GetLoggerByType( typeof( T ) ) as T;
        }

        /// <summary>
        /// Determines whether the specified type of logger is registered.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public bool IsLoggerRegistered<T>()
            where T : Logger
        {
            return this.IsLoggerRegistered( typeof( T ) );
        }

        public void WriteMessage( string message, LogLevel severity )
        {
            this.Log.WriteMessage( message, severity );
        }

        public void WriteMessage(
            string message,
            LogLevel severity,
            [CallerFilePath] string file = "",
            [CallerMemberName] string member = "",
            [CallerLineNumber] int line = 0 )
        {
            // Forwarding file, member and line keeps the location of the code that called
            // PluginLog.
            this.Log.WriteMessage( message, severity, file, member, line );
        }

        public void WriteMessage( LogMessage logMessage, LogLevel severity )
        {
            this.Log.WriteMessage( logMessage, severity );
        }

        public void WriteMessage(
            LogMessage logMessage,
            LogLevel severity,
            [CallerFilePath] string file = "",
            [CallerMemberName] string member = "",
            [CallerLineNumber] int line = 0 )
        {
            this.Log.WriteMessage( logMessage, severity, file, member, line );
        }

        private Logger GetLoggerByType( System.Type typeOfLogger )
        {
            // Walks the chain from the head through NextLogger and returns the first exact type
            // match, or null at the end of the chain.
            Logger result = this.Log;
            while( result != null )
            {
                if( result.GetType() == typeOfLogger )
                    return result;

                result = result.NextLogger;

            }

            return null;
        }

        private bool IsLoggerRegistered( System.Type typeOfLogger )
        {
            return this.GetLoggerByType( typeOfLogger ) != null;
        }



    }
}
