using TelbeRen.ValiFrame.Logging;

namespace TelbeRen.WpfUtilities.Services
{
    /// <summary>
    /// A logger that also drives a progress bar.
    /// </summary>
    public interface ILoggerProgressBar : ILogger
    {
        /// <summary>
        /// Logs the message as progress, then advances the bar.
        /// </summary>
        void Progress(string message, double increment, string progressBarText = null, bool reportPercentage = true);
        void Progress(double increment, string progressBarText = null, bool reportPercentage = true);
        void ResetProgress(double? max = null, double min = 0);
        void CompleteProgress(string message);
        void CompleteProgress();
    }
}
