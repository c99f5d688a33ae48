/*
 * Declares how callers drive a progress display: reset its range, push values with optional text,
 * set a log severity and mark it complete.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Logging;

namespace TelbeRen.WpfUtilities.Services
{
    public interface IProgressBar
    {
        void UpdateProgress(double progressValue, string text = null, bool reportPercentage = true);
        void UpdateSeverity(VFLogSeverityE severity);
        /// <summary>
        /// Only min has a default value, which is 0; max may be left null.
        /// </summary>
        void ResetProgress(double? max = null, double min = 0);
        void CompleteProgress();
    }
}
