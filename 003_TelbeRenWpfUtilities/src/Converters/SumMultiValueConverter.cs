using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TelbeRen.WpfUtilities.Converters
{
    /// <summary>
    /// Adds the bound numbers. If any value is not a number (e.g. a binding that found no source),
    /// the sum is unknown and the target keeps its default.
    /// </summary>
    public class SumMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double sum = 0;
            foreach (object value in values)
            {
                if (!(value is double number))
                {
                    return DependencyProperty.UnsetValue;
                }
                sum += number;
            }
            return sum;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
