/*
 * Defines ILogger's two write overloads, the Category enum, and a project-wide Severity alias for
 * TraceEventType.
 */
global using Severity = System.Diagnostics.TraceEventType;

namespace Zensaro.Core.Common
{
    public interface ILogger
    {
        void Write(System.Exception Ex, Severity S, string Message = "");

        void Write(string Message, Category C, Severity S);
    }

    public enum Category
    {
        Error
    }
}
