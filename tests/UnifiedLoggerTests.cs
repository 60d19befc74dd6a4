/*
 * Checks UnifiedLogger through the lines that reach Trace. xUnit makes a new instance for each
 * test, whose constructor adds a StringWriter listener to the process-wide Trace.Listeners and
 * whose Dispose removes it, so output holds only that test's lines, in Logger.Write's format.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zensaro.Core.Common;
using Zensaro.Core.Logging;

namespace Zensaro.Core.Tests
{
    public class UnifiedLoggerTests : IDisposable
    {
        private readonly StringWriter output = new StringWriter();
        private readonly TextWriterTraceListener listener;
        private readonly ILogger logger = new UnifiedLogger();

        public UnifiedLoggerTests()
        {
            listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(listener);
        }

        [Fact]
        public void ExceptionChainIsWrittenInnermostFirstWithMessageAndStackTraceOnOuter()
        {
            try
            {
                // Throwing the outer exception, rather than only constructing it, gives it a stack
                // trace, while the inner one is never thrown, so its StackTrace stays null.
                throw new InvalidOperationException("outer", new ArgumentException("inner"));
            }
            catch (Exception ex)
            {
                logger.Write(ex, TraceEventType.Warning, "message");
            }

            // RemoveEmptyEntries drops the empty piece after the final newline.
            string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, lines.Length);
            // The expected priority equals the severity's TraceEventType value: Warning is 4 and
            // Information is 8.
            Assert.Equal("Error Warning 4: inner", lines[0]);
            Assert.Equal("Error Warning 4: message - outer", lines[1]);
            Assert.StartsWith("Exception StackTrace:    at ", lines[2]);
        }

        [Fact]
        public void MessageIsWrittenAsOneEntry()
        {
            logger.Write("started", Category.Error, TraceEventType.Information);

            Assert.Equal("Error Information 8: started\n", output.ToString());
        }

        [Fact]
        public void NullExceptionAndEmptyMessageWriteNothing()
        {
            // Uses the default empty Message.
            logger.Write(null, TraceEventType.Error);
            logger.Write("", Category.Error, TraceEventType.Error);

            Assert.Empty(output.ToString());
        }
    }
}
