/*
 * Every severity method funnels into Add, which records the entry under a lock both in memory and
 * in the open file, then raises the static event outside the lock. InitializeLogging can come at
 * any time: it opens a timestamped file and first replays all entries gathered so far, so early
 * messages reach the file. The same lock guards the entry list and the writer.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using TelbeRen.ValiFrame.Base;

namespace TelbeRen.ValiFrame.Logging
{
    /// <summary>
    /// The program's log: keeps every entry for the log view, tells NewLogEntryInsert about each
    /// one and, once InitializeLogging has run, writes them to the log file.
    /// </summary>
    public class VFLogger : ILogger
    {
        private readonly object m_Lock = new object();
        private StreamWriter m_Writer;

        public static VFLogger Instance { get; } = new VFLogger();

        public static event EventHandler<VFLogEntryEventArgs> NewLogEntryInsert;

        private VFLogger()
        {
        }

        public ObservableCollection<VFLogEntry> Entries { get; } = new ObservableCollection<VFLogEntry>();

        public string LogFile { get; private set; }

        /// <summary>
        /// Opens a new log file in the log folder; a failure throws.
        /// </summary>
        public void InitializeLogging()
        {
            Directory.CreateDirectory(VFDirectories.Log);
            string logFile = Path.Combine(VFDirectories.Log, "Log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            lock (m_Lock)
            {
                // Calling it again closes the previous file; what was written there stays, and all
                // entries are replayed into the new one.
                m_Writer?.Dispose();
                // AutoFlush pushes each line to the file at once, so a copy taken while the
                // program runs holds every entry.
                m_Writer = new StreamWriter(logFile, true) { AutoFlush = true };
                LogFile = logFile;
                foreach (VFLogEntry entry in Entries)
                {
                    m_Writer.WriteLine(entry);
                }
            }
        }

        public void Critical(string message) => Add(VFLogSeverityE.Critical, message);

        /// <summary>
        /// The exception's ToString is appended without a separator; a null exception leaves just
        /// the message.
        /// </summary>
        public void Critical(string message, Exception exception) => Add(VFLogSeverityE.Critical, message + exception);

        public void Critical(Exception exception) => Add(VFLogSeverityE.Critical, exception?.ToString());

        public void DebugInfo(string message) => Add(VFLogSeverityE.DebugInfo, message);

        public void DebugProgress(string message) => Add(VFLogSeverityE.DebugProgress, message);

        public void DebugWarning(string message) => Add(VFLogSeverityE.DebugWarning, message);

        public void Info(string message) => Add(VFLogSeverityE.Info, message);

        public void Internal(string message) => Add(VFLogSeverityE.Internal, message);

        public void Internal(string message, Exception exception) => Add(VFLogSeverityE.Internal, message + exception);

        public void Internal(Exception exception) => Add(VFLogSeverityE.Internal, exception?.ToString());

        public void Progress(string message) => Add(VFLogSeverityE.Progress, message);

        public void Tracing(string message) => Add(VFLogSeverityE.Tracing, message);

        public void Warning(string message) => Add(VFLogSeverityE.Warning, message);

        /// <summary>
        /// Unlike the other overloads, only the exception's Message is appended, not its stack
        /// trace.
        /// </summary>
        public void Warning(string message, Exception exception) => Add(VFLogSeverityE.Warning, message + exception?.Message);

        /// <summary>
        /// Opens the log file with the program the shell links to text files.
        /// </summary>
        public void ShowLog()
        {
            // Does nothing before InitializeLogging has set LogFile.
            if (LogFile != null)
            {
                Process.Start(LogFile);
            }
        }

        private void Add(VFLogSeverityE severity, string message)
        {
            var entry = new VFLogEntry(severity, message);
            lock (m_Lock)
            {
                Entries.Add(entry);
                m_Writer?.WriteLine(entry);
            }
            // Raised after the lock is released, so a slow handler does not block other threads
            // from logging; handlers run on the thread that logged.
            NewLogEntryInsert?.Invoke(this, new VFLogEntryEventArgs(entry));
        }
    }
}
