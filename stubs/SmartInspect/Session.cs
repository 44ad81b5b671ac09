// Stand-in for the SmartInspect logging library (Gurock.SmartInspect), which the package
// registry here does not serve. It holds only the members the plug-in calls; each call writes one
// line to the console: time, level, session name, title and value.
using System;
using System.Collections;
using System.Linq;

namespace Gurock.SmartInspect
{
    /// <summary>
    /// Log level
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// Verbose
        /// </summary>
        Verbose,
        /// <summary>
        /// Message
        /// </summary>
        Message
    }

    /// <summary>
    /// Kind of logged source text
    /// </summary>
    public enum SourceId
    {
        /// <summary>
        /// JavaScript
        /// </summary>
        JavaScript
    }

    /// <summary>
    /// Log session
    /// </summary>
    public class Session
    {
        private readonly String Name;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Name">Session name</param>
        public Session(String Name)
        {
            this.Name = Name;
        }

        private void Write(Object Level, String Title, Object Value = null)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {Level} {Name} {Title}{(Value == null ? "" : ": " + Value)}");
        }

        public void EnterThread(Level Level, String Title) => Write(Level, "Enter " + Title);
        public void LeaveThread(Level Level, String Title) => Write(Level, "Leave " + Title);
        public void LogMessage(String Title) => Write(Level.Message, Title);
        public void LogVerbose(String Title) => Write(Level.Verbose, Title);
        public void LogObject(Level Level, String Title, Object Value) => Write(Level, Title, Value);
        public void LogString(Level Level, String Title, String Value) => Write(Level, Title, Value);
        public void LogArray(Level Level, String Title, IEnumerable Values) => Write(Level, Title, String.Join(", ", Values.Cast<Object>()));
        public void LogDictionary(Level Level, String Title, IDictionary Values) => Write(Level, Title, String.Join(", ", Values.Keys.Cast<Object>().Select(Key => $"{Key}={Values[Key]}")));
        public void LogSource(Level Level, String Title, String Source, SourceId Id) => Write(Level, $"{Title} ({Id})", Source);
        public void LogException(String Title, Exception Exception) => Write("Error", Title, $"{Exception.GetType().FullName}: {Exception.Message}");
    }
}
