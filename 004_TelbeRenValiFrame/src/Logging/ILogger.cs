/*
 * Logging operations grouped by severity, with variants that add an exception, plus ShowLog to
 * present the log; VFLogger implements it, mapping each severity to a VFLogSeverityE member.
 */
using System;

namespace TelbeRen.ValiFrame.Logging
{
    public interface ILogger
    {
        void Critical(string message);
        void Critical(string message, Exception exception);
        void Critical(Exception exception);
        void DebugInfo(string message);
        void DebugProgress(string message);
        void DebugWarning(string message);
        void Info(string message);
        void Internal(string message);
        void Internal(string message, Exception exception);
        void Internal(Exception exception);
        void Progress(string message);
        void Tracing(string message);
        void Warning(string message);
        void Warning(string message, Exception exception);
        void ShowLog();
    }
}
