/*
 * Wraps four delegates so one instance can serve as both a grid column's validation rule and its
 * binding converter. Validate checks the typed text with isValid, Convert turns the source value
 * into text with toText, and ConvertBack turns the text back into a value with fromText.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace TelbeRen.WpfUtilities.Converters
{
    /// <summary>
    /// One object for a grid column: it validates the typed text and converts between the source
    /// value and that text.
    /// </summary>
    public class ValidateAndConvert : ValidationRule, IValueConverter
    {
        private readonly Func<string, bool> m_IsValid;
        private readonly string m_ErrorText;
        private readonly Func<object, string> m_ToText;
        private readonly Func<string, object> m_FromText;

        public ValidateAndConvert(Func<string, bool> isValid, string errorText, Func<object, string> toText, Func<string, object> fromText)
        {
            m_IsValid = isValid;
            m_ErrorText = errorText;
            m_ToText = toText;
            m_FromText = fromText;
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A value that is not a string reaches isValid as null, so the delegate has to cope
            // with null. A failed check always reports the same errorText.
            return m_IsValid(value as string) ? ValidationResult.ValidResult : new ValidationResult(false, m_ErrorText);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_ToText(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_FromText(value as string);
        }
    }
}
