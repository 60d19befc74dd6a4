/*
 * Attaches a console listener to Trace so entries are printed, logs a start message, then throws
 * an InvalidOperationException wrapping a TimeoutException and logs it once caught.
 */
#:project ../src
using System;
using System.Diagnostics;
using Zensaro.Core.Common;
using Zensaro.Core.Logging;

Trace.Listeners.Add(new ConsoleTraceListener());
ILogger logger = new UnifiedLogger();

logger.Write("Example started", Category.Error, TraceEventType.Information);

try
{
    throw new InvalidOperationException("Saving failed", new TimeoutException("Disk did not answer"));
}
catch (Exception ex)
{
    logger.Write(ex, TraceEventType.Error, "Example failed");
}
