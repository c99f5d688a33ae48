/*
 * Tests the progress bar view model directly and through the logger's progress bar adapter, which
 * also carries the severity of logged entries onto the bar.
 */
using TelbeRen.FrameGeneratorWpfBase.ViewModels;
using TelbeRen.ValiFrame.Logging;
using TelbeRen.WpfUtilities;
using Xunit;

namespace TelbeRen.Tests.FrameGeneratorWpfBase
{
    public class ProgressBarViewModelTests
    {
        [Fact]
        public void IncrementsAddUpWithinMinimumAndMaximum()
        {
            var bar = new ProgressBarViewModel();
            // Maximum 10 and minimum 2, with the value starting at the minimum: 2+3 gives 5, 5-10
            // gives -5 and is held at 2, and 2+100 is held at 10.
            bar.ResetProgress(10, 2);

            bar.UpdateProgress(3);
            Assert.Equal(5, bar.Value);
            bar.UpdateProgress(-10);
            Assert.Equal(2, bar.Value);
            bar.UpdateProgress(100);
            Assert.Equal(10, bar.Value);
        }

        [Fact]
        public void ALoggedWarningColoursTheBarUntilTheNextReset()
        {
            var bar = new ProgressBarViewModel();
            var loggerProgressBar = new VFLoggerProgressBar(bar);
            loggerProgressBar.ResetProgress(4);
            loggerProgressBar.Progress(1);

            VFLogger.Instance.Warning("Something to look at");
            Assert.Equal(VFLogSeverityE.Warning, bar.Severity);

            loggerProgressBar.CompleteProgress();
            Assert.Equal(4, bar.Value);
            Assert.Equal(VFLogSeverityE.Warning, bar.Severity);

            // A reset without a count keeps the maximum of 4 and puts the severity back to Info.
            loggerProgressBar.ResetProgress();
            Assert.Equal(0, bar.Value);
            Assert.Equal(4, bar.Maximum);
            Assert.Equal(VFLogSeverityE.Info, bar.Severity);
        }
    }
}
