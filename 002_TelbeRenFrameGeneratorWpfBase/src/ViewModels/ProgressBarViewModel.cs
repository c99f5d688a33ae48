using System;
using Prism.Mvvm;
using TelbeRen.ValiFrame.Logging;
using TelbeRen.WpfUtilities.Services;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels
{
    /// <summary>
    /// The state of the progress bar: value within Minimum..Maximum, its text and the worst
    /// severity reported since the last reset. Holds no WPF types. The setters are private, so a
    /// view binds Value with Mode=OneWay (a ProgressBar's Value binds two-way by default).
    /// </summary>
    public class ProgressBarViewModel : BindableBase, IProgressBar
    {
        private double m_Value;
        private double m_Minimum;
        private double m_Maximum = 100;
        private string m_Text = string.Empty;
        private VFLogSeverityE m_Severity = VFLogSeverityE.Info;

        public double Value
        {
            get => m_Value;
            private set => SetProperty(ref m_Value, value);
        }

        public double Minimum
        {
            get => m_Minimum;
            private set => SetProperty(ref m_Minimum, value);
        }

        public double Maximum
        {
            get => m_Maximum;
            private set => SetProperty(ref m_Maximum, value);
        }

        public string Text
        {
            get => m_Text;
            private set => SetProperty(ref m_Text, value);
        }

        public VFLogSeverityE Severity
        {
            get => m_Severity;
            private set => SetProperty(ref m_Severity, value);
        }

        /// <summary>
        /// Advances the value by progressValue (an increment), kept within Minimum..Maximum; the
        /// text is the given one, followed by the percentage when reportPercentage is set.
        /// </summary>
        public void UpdateProgress(double progressValue, string text = null, bool reportPercentage = true)
        {
            Value = Math.Min(Maximum, Math.Max(Minimum, Value + progressValue));
            Text = ComposeText(text, reportPercentage);
        }

        public void UpdateSeverity(VFLogSeverityE severity)
        {
            Severity = severity;
        }

        /// <summary>
        /// Starts again at min with no text and Info severity; a null max keeps the current Maximum.
        /// </summary>
        public void ResetProgress(double? max = null, double min = 0)
        {
            Minimum = min;
            Maximum = max ?? Maximum;
            Value = min;
            Text = string.Empty;
            Severity = VFLogSeverityE.Info;
        }

        /// <summary>
        /// Fills the bar; the severity stays, so a finished bar still shows warnings or errors.
        /// </summary>
        public void CompleteProgress()
        {
            Value = Maximum;
            Text = ComposeText(null, true);
        }

        private string ComposeText(string text, bool reportPercentage)
        {
            if (!reportPercentage)
            {
                return text ?? string.Empty;
            }
            double range = Maximum - Minimum;
            double percentage = range > 0 ? (Value - Minimum) / range * 100 : 100;
            string percentageText = Math.Floor(percentage).ToString("0") + " %";
            return string.IsNullOrEmpty(text) ? percentageText : text + " " + percentageText;
        }
    }
}
