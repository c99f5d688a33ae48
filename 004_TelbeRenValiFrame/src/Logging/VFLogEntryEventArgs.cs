/*
 * Carries one new log entry to handlers of VFLogger.NewLogEntryInsert.
 */
using System;

namespace TelbeRen.ValiFrame.Logging
{
    public class VFLogEntryEventArgs : EventArgs
    {
        public VFLogEntryEventArgs(VFLogEntry logEntry)
        {
            LogEntry = logEntry;
        }

        public VFLogEntry LogEntry { get; }
    }
}
