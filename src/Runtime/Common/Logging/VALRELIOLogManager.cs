// Logging to System.Diagnostics.Trace.
namespace VALRELIO.Runtime.Common.Logging
{
    using System.Diagnostics;

    /// <summary>
    /// The level of a log entry.
    /// </summary>
    public enum LogLevel
    {
        Error
    }

    /// <summary>
    /// Writes log entries.
    /// </summary>
    public interface IGTPLog
    {
        void WriteTraceLog(LogLevel level, string message);
    }

    /// <summary>
    /// Gives loggers that write to System.Diagnostics.Trace.
    /// </summary>
    public static class VALRELIOLogManager
    {
        public static IGTPLog GetLogger<T>()
        {
            return new TraceLog(typeof(T).FullName);
        }

        private sealed class TraceLog : IGTPLog
        {
            private readonly string source;

            public TraceLog(string source)
            {
                this.source = source;
            }

            /// <summary>
            /// Writes the message with the category "level source", e.g. "Error VALRELIO.Runtime.WebControls.NumberRangeRule".
            /// </summary>
            public void WriteTraceLog(LogLevel level, string message)
            {
                Trace.WriteLine(message, level + " " + this.source);
            }
        }
    }
}
