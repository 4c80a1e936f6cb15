/*
 * Forwards log messages to the planner's X3g.Plugin.Logger through WriteToLog as one line. The
 * line holds an optional bracketed title, the message and, when a caller path is known, the
 * caller's file name, member and line.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger
{
    public class LogFileLogger : Logger
    {
        private readonly X3g.Plugin.Logger _PlannerLog;


        internal LogFileLogger( X3g.Plugin.Logger plannerLog )
        {
            _PlannerLog = plannerLog;
        }

        internal LogFileLogger( X3g.Plugin.Logger plannerLog, LogLevel logMask )
            : base( logMask )
        {
            _PlannerLog = plannerLog;
        }

        protected override void WriteMessageCore( LogMessage logMessage, Caller caller )
        {
            string outputMessage = string.Empty;

            // Title "Save" and message "Done" with no caller path give "[Save] Done"; a blank or
            // whitespace title adds no brackets.
            if( !string.IsNullOrWhiteSpace( logMessage.Title ) )
                outputMessage = "[" + logMessage.Title + "] ";


            if( string.IsNullOrWhiteSpace( caller.FilePath ) )
                outputMessage += logMessage.Message;
            else
                outputMessage += string.Format(
                    "{0} \\{1}_{2}({3})",
                    logMessage.Message,
                    caller.FileName,
                    caller.MemberName,
                    caller.LineNumber );

            _PlannerLog.WriteToLog( outputMessage );

        }
    }
}
