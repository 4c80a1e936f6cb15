// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the host's log.
using System;
using System.Collections.Generic;

namespace X3g.Plugin
{
    public enum LogSeverity
    {
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// The host's log. Every message raises <see cref="Logging"/> (a handler may make it silent) and is
    /// kept in <see cref="Messages"/>, silent ones marked, so a host can print them all.
    /// </summary>
    public class Logger
    {
        /// <summary>Scope of the messages the plug-in writes with <see cref="WriteToLog"/>.</summary>
        public const string PluginScope = "plugin";

        private readonly List<LogEventArgs> _Messages = new List<LogEventArgs>();

        public event EventHandler<LogEventArgs> Logging;

        public IReadOnlyList<LogEventArgs> Messages => _Messages;

        public void WriteToLog(string message)
        {
            Write(PluginScope, LogSeverity.Info, message);
        }

        /// <summary>Writes a message of the host (or one of its OFML scopes) to the log.</summary>
        public LogEventArgs Write(string scope, LogSeverity level, string message)
        {
            var e = new LogEventArgs(scope, level, message);
            Logging?.Invoke(this, e);
            _Messages.Add(e);
            return e;
        }
    }

    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(string scope, LogSeverity level, string message)
        {
            Scope = scope;
            Level = level;
            Message = message;
        }

        public string Scope { get; }

        public LogSeverity Level { get; }

        public string Message { get; }

        /// <summary>Whether a handler asked the log to keep the message out of the log file.</summary>
        public bool Silent { get; private set; }

        public void SetSilent()
        {
            Silent = true;
        }
    }
}
