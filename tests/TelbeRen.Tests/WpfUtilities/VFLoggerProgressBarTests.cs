/*
 * Checks that VFLoggerProgressBar writes each log call to the shared VFLogger.Instance with the
 * matching severity. It also checks that progress, reset and completion are passed to an
 * IProgressBar, and that the bar is recoloured only when severity gets worse. RecordingProgressBar
 * turns each call into a string, so one list comparison checks both order and arguments.
 * VFLogger.Instance is a single shared logger that may already hold entries, so the tests only
 * look at count deltas and the newest entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelbeRen.ValiFrame.Logging;
using TelbeRen.WpfUtilities;
using TelbeRen.WpfUtilities.Services;
using Xunit;

namespace TelbeRen.Tests.WpfUtilities
{
    public class VFLoggerProgressBarTests
    {
        /// <summary>
        /// Meaningful only right after a log call in the same test, since the shared logger may
        /// hold entries from elsewhere.
        /// </summary>
        private static VFLogEntry LastEntry => VFLogger.Instance.Entries.Last();

        [Fact]
        public void ForwardsEachLogCallToVFLogger()
        {
            var logger = new VFLoggerProgressBar(new RecordingProgressBar());
            var exception = new InvalidOperationException("boom");
            // Pairs every overload, including the exception-only ones, with the severity its entry
            // must carry.
            var calls = new (Action, VFLogSeverityE)[]
            {
                (() => logger.Critical("m"), VFLogSeverityE.Critical),
                (() => logger.Critical("m", exception), VFLogSeverityE.Critical),
                (() => logger.Critical(exception), VFLogSeverityE.Critical),
                (() => logger.DebugInfo("m"), VFLogSeverityE.DebugInfo),
                (() => logger.DebugProgress("m"), VFLogSeverityE.DebugProgress),
                (() => logger.DebugWarning("m"), VFLogSeverityE.DebugWarning),
                (() => logger.Info("m"), VFLogSeverityE.Info),
                (() => logger.Internal("m"), VFLogSeverityE.Internal),
                (() => logger.Internal("m", exception), VFLogSeverityE.Internal),
                (() => logger.Internal(exception), VFLogSeverityE.Internal),
                (() => logger.Progress("m"), VFLogSeverityE.Progress),
                (() => logger.Tracing("m"), VFLogSeverityE.Tracing),
                (() => logger.Warning("m"), VFLogSeverityE.Warning),
                (() => logger.Warning("m", exception), VFLogSeverityE.Warning),
            };

            foreach (var (call, severity) in calls)
            {
                // Taking the count before each call and expecting exactly one more proves that
                // each overload adds a single entry.
                int count = VFLogger.Instance.Entries.Count;
                call();
                Assert.Equal(count + 1, VFLogger.Instance.Entries.Count);
                Assert.Equal(severity, LastEntry.Severity);
            }
        }

        [Fact]
        public void PassesProgressResetAndCompletionToItsProgressBar()
        {
            var bar = new RecordingProgressBar();
            var logger = new VFLoggerProgressBar(bar);

            // Message "Loading" goes to the log, while value 5, text "5 of 10" and false go to the
            // bar, recorded as "Update 5 5 of 10 False".
            logger.Progress("Loading", 5, "5 of 10", false);
            Assert.Equal("Loading", LastEntry.Message);
            logger.ResetProgress(10, 2);
            logger.CompleteProgress("Done");
            Assert.Equal("Done", LastEntry.Message);

            Assert.Equal(new[] { "Update 5 5 of 10 False", "Reset 10 2", "Complete" }, bar.Calls);
        }

        [Fact]
        public void RecoloursOnlyForASeverityWorseThanAnySinceTheLastReset()
        {
            var bar = new RecordingProgressBar();
            var logger = new VFLoggerProgressBar(bar);

            // Trace: Info records nothing. The first Warning records "Severity Warning" and the
            // second records nothing. Critical records "Severity Critical", and the Warning after
            // it records nothing. ResetProgress clears the worst severity, so the last Warning is
            // recorded again.
            logger.Info("i");
            logger.Warning("w");
            logger.Warning("w");
            logger.Critical("c");
            logger.Warning("w");
            logger.ResetProgress();
            logger.Warning("w");

            // "Reset  0" has two spaces because the null max turns into an empty string in the
            // interpolation.
            Assert.Equal(new[] { "Severity Warning", "Severity Critical", "Reset  0", "Severity Warning" }, bar.Calls);
        }

        [Fact]
        public void WithoutAProgressBarEachProgressCallLogsADebugWarning()
        {
            // With a null bar, each progress call must log a DebugWarning instead of throwing.
            var logger = new VFLoggerProgressBar(null);
            var calls = new Action[] { () => logger.Progress(1), () => logger.ResetProgress(), () => logger.CompleteProgress() };

            foreach (Action call in calls)
            {
                call();
                Assert.Equal(VFLogSeverityE.DebugWarning, LastEntry.Severity);
            }
        }

        private class RecordingProgressBar : IProgressBar
        {
            public List<string> Calls { get; } = new List<string>();

            /// <summary>
            /// The double is formatted with the current culture, so a whole number such as 5
            /// appears as "5".
            /// </summary>
            public void UpdateProgress(double progressValue, string text = null, bool reportPercentage = true) => Calls.Add($"Update {progressValue} {text} {reportPercentage}");

            public void UpdateSeverity(VFLogSeverityE severity) => Calls.Add($"Severity {severity}");

            public void ResetProgress(double? max = null, double min = 0) => Calls.Add($"Reset {max} {min}");

            public void CompleteProgress() => Calls.Add("Complete");
        }
    }
}
