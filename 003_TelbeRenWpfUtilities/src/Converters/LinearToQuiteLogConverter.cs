using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TelbeRen.WpfUtilities.Converters
{
    /// <summary>
    /// Maps a linear value to a "quite logarithmic" one, sign(x) * log10(1 + |x| / 10^Scaling):
    /// about linear below 10^Scaling, logarithmic above, defined for zero and negative values.
    /// Passes values through unchanged while ActivateQuiteLog is off.
    /// </summary>
    public class LinearToQuiteLogConverter : IValueConverter
    {
        public bool ActivateQuiteLog { get; set; }

        /// <summary>
        /// The decade below which the scale is about linear.
        /// </summary>
        public int Scaling { get; set; }

        public double ConvertToQuiteLog(double value)
        {
            if (!ActivateQuiteLog) return value;
            return Math.Sign(value) * Math.Log10(1 + Math.Abs(value) / Math.Pow(10, Scaling));
        }

        private double ConvertFromQuiteLog(double value)
        {
            if (!ActivateQuiteLog) return value;
            return Math.Sign(value) * (Math.Pow(10, Math.Abs(value)) - 1) * Math.Pow(10, Scaling);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double number ? ConvertToQuiteLog(number) : DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double number ? ConvertFromQuiteLog(number) : DependencyProperty.UnsetValue;
        }
    }
}
