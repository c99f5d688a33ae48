/*
 * One log line fixed at creation: local time, severity and text, printed as a millisecond
 * timestamp, the severity name and the message.
 */
using System;

namespace TelbeRen.ValiFrame.Logging
{
    public class VFLogEntry
    {
        public VFLogEntry(VFLogSeverityE severity, string message)
        {
            Time = DateTime.Now;
            Severity = severity;
            Message = message;
        }

        public DateTime Time { get; }

        public VFLogSeverityE Severity { get; }

        public string Message { get; }

        public override string ToString()
        {
            return $"{Time:yyyy-MM-dd HH:mm:ss.fff} {Severity}: {Message}";
        }
    }
}
