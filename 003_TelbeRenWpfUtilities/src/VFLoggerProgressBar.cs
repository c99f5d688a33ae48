/*
 * Forwards each logging call to the VFLogger singleton and drives an optional progress-bar view
 * model. On construction it subscribes to the logger's new-entry event and keeps the worst
 * severity seen. It pushes that severity to the view model only when it rises, and ResetProgress
 * and CompleteProgress set it back to Info. Progress calls that carry a message log the message
 * first and then move the bar. Every bar operation goes through ActOnProgressBar, which logs a
 * debug warning instead of acting when there is no view model.
 */
using TelbeRen.ValiFrame.Logging;
using System;
using TelbeRen.WpfUtilities.Services;

namespace TelbeRen.WpfUtilities
{
    public class VFLoggerProgressBar : ILoggerProgressBar
    {
        /// <summary>
        /// May be null, which is why every bar update goes through ActOnProgressBar.
        /// </summary>
        private readonly IProgressBar m_ProgressBarViewModel = null;
        /// <summary>
        /// The highest severity since the last reset, ordered by the enum's values.
        /// </summary>
        private VFLogSeverityE m_WorstCaseSeverity;

        public VFLoggerProgressBar(IProgressBar progressBarViewModel)
        {
            m_ProgressBarViewModel = progressBarViewModel;
            m_WorstCaseSeverity = VFLogSeverityE.Info;
            // The event belongs to the shared logger instance, so entries written by its other
            // callers also count toward the worst severity.
            VFLogger.NewLogEntryInsert += VFLogger_NewLogEntryInsert;
        }

        /// <summary>
        /// Tracks the worst case log entry severity as to be shown in the progress bar
        /// </summary>
        void VFLogger_NewLogEntryInsert(object sender, VFLogEntryEventArgs e)
        {
            // Only a strictly worse severity reaches the view model. For example, once Warning is
            // stored, a later Warning or Info causes no update.
            if (e.LogEntry.Severity > m_WorstCaseSeverity)
            {
                m_WorstCaseSeverity = e.LogEntry.Severity;
                m_ProgressBarViewModel?.UpdateSeverity(m_WorstCaseSeverity);
            }
        }

        /// <summary>
        /// Reads the singleton on every use instead of caching it.
        /// </summary>
        private VFLogger VFLogger { get { return VFLogger.Instance; } }

        #region ILogger

        public void Critical(string message)
        {
            VFLogger.Critical(message);
        }

        public void Critical(string message, Exception exception)
        {
            VFLogger.Critical(message, exception);
        }

        public void Critical(Exception exception)
        {
            VFLogger.Critical(exception);
        }

        public void DebugInfo(string message)
        {
            VFLogger.DebugInfo(message);
        }

        public void DebugProgress(string message)
        {
            VFLogger.DebugProgress(message);
        }

        public void DebugWarning(string message)
        {
            VFLogger.DebugWarning(message);
        }

        public void Info(string message)
        {
            VFLogger.Info(message);
        }

        public void Internal(string message)
        {
            VFLogger.Internal(message);
        }

        public void Internal(string message, Exception exception)
        {
            VFLogger.Internal(message, exception);
        }

        public void Internal(Exception exception)
        {
            VFLogger.Internal(exception);
        }

        public void Progress(string message)
        {
            VFLogger.Progress(message);
        }

        public void Tracing(string message)
        {
            VFLogger.Tracing(message);
        }

        public void Warning(string message)
        {
            VFLogger.Warning(message);
        }

        public void Warning(string message, Exception exception)
        {
            VFLogger.Warning(message, exception);
        }

        public void ShowLog()
        {
            VFLogger.ShowLog();
        }

        #endregion ILogger

        #region ILoggerProgressBar

        public void Progress(string message, double increment, string progressBarText = null, bool reportPercentage = true)
        {
            VFLogger.Progress(message);
            // The message is logged before the bar moves, so any severity change it causes is
            // applied first.
            Progress(increment, progressBarText, reportPercentage);
        }

        public void Progress(double increment, string progressBarText = null, bool reportPercentage = true)
        {
            ActOnProgressBar(() => m_ProgressBarViewModel.UpdateProgress(increment, progressBarText, reportPercentage));
        }

        public void ResetProgress(double? max = null, double min = 0)
        {
            ActOnProgressBar(() => m_ProgressBarViewModel.ResetProgress(max, min));
            // This runs after the bar action, so the next run starts again from Info. The view
            // model is not told here that the severity went back.
            m_WorstCaseSeverity = VFLogSeverityE.Info;
        }

        public void CompleteProgress(string message)
        {
            VFLogger.Progress(message);
            CompleteProgress();
        }

        public void CompleteProgress()
        {
            ActOnProgressBar(() => m_ProgressBarViewModel.CompleteProgress());
            // Same reset as in ResetProgress, so a finished run does not carry its worst severity
            // into the next one.
            m_WorstCaseSeverity = VFLogSeverityE.Info;
        }

        private void ActOnProgressBar(Action progressBarAction)
        {
            // Without this guard, every bar lambda would throw on the null view model.
            if (m_ProgressBarViewModel == null)
            {
                VFLogger.DebugWarning("Logging progress bar progress without a valid IProgress Implementation");
                return;
            }

            progressBarAction();
        }

        #endregion ILoggerProgressBar
    }
}
