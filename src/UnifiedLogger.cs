/*
 * Sends exceptions and plain messages to the Enterprise Library Logger as LogEntry objects built
 * by one shared helper, swallowing any failure so logging never throws to the caller. Exceptions
 * are logged chain-first, so each inner exception is written before its wrapper.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Zensaro.Core.Common;

namespace Zensaro.Core.Logging
{
    public class UnifiedLogger : ILogger
    {
        public void Write(System.Exception Ex, Severity S, string Message = "")
        {
            if (Ex == null)
                return;

            // Recursion writes the innermost exception first without the caller's Message; for A
            // wrapping B wrapping C, entries go out as C, B, A, and only A carries Message.
            if (Ex.InnerException != null)
                Write(Ex.InnerException, S);

            try
            {
                    LogEntry logEntry;
                    if (string.IsNullOrEmpty(Message))
                        logEntry = InitLogEntry(Ex.Message, Category.Error, S);
                    else
                        logEntry = InitLogEntry(Message + " - " + Ex.Message, Category.Error, S);

                    // The stack trace rides as an extended property, not in the message text.
                    if (!string.IsNullOrEmpty(Ex.StackTrace))
                        logEntry.ExtendedProperties.Add("Exception StackTrace", Ex.StackTrace);
                    
                    Logger.Write(logEntry);
            }
            catch (System.Exception) // Ignore Logging Exceptions 
            {

            }
        }

        public void Write(string Message, Category C, Severity S)
        {
            if (string.IsNullOrEmpty(Message))
                return;

            try
            {
                    LogEntry logEntry = InitLogEntry(Message, C, S);
                    Logger.Write(logEntry);
            }
            catch (System.Exception) // Ignore Logging Exceptions 
            {

            }
        }

        private LogEntry InitLogEntry(string Message, Category C, Severity S)
        {
            LogEntry logEntry = null;
            try
            {
                logEntry = new LogEntry();
                logEntry.Message = Message;
                logEntry.Categories.Add(C.ToString());
                // The same Severity value serves as both the numeric priority and the severity.
                logEntry.Priority = (int)S;
                logEntry.Severity = S;
            }
            catch (System.Exception) { }
            return logEntry;
        }
    }
}
