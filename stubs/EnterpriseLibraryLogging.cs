// Stand-in for the Enterprise Library Logging block, which no registry here serves: only the
// members UnifiedLogger calls.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }

        public ICollection<string> Categories { get; } = new List<string>();

        public int Priority { get; set; }

        public TraceEventType Severity { get; set; }

        public IDictionary<string, object> ExtendedProperties { get; } = new Dictionary<string, object>();
    }

    public static class Logger
    {
        public static void Write(LogEntry log)
        {
            // Writes fixed-format Trace lines, where Enterprise Library routes entries through its
            // configured listeners and formatters.
            Trace.WriteLine(string.Join(", ", log.Categories) + " " + log.Severity + " " + log.Priority + ": " + log.Message);
            foreach (KeyValuePair<string, object> property in log.ExtendedProperties)
                Trace.WriteLine(property.Key + ": " + property.Value);
        }
    }
}
