// Stand-in for the Xceed WPF toolkit (not served here): only what this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit.Primitives
{
    /// <summary>
    /// A text box holding a nullable value: Value is shown through ConvertValueToText, and text
    /// the user commits (leaving the box or pressing Enter) is read back through ConvertTextToValue.
    /// No spinner buttons.
    /// </summary>
    public abstract class UpDownBase<T> : TextBox where T : struct
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(T?), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(T?), typeof(UpDownBase<T>), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(T?), typeof(UpDownBase<T>), new FrameworkPropertyMetadata(null));

        // The text last produced from Value; unchanged text is not committed again.
        private string shownText = string.Empty;

        public T? Value
        {
            get { return (T?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public T? Minimum
        {
            get { return (T?)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public T? Maximum
        {
            get { return (T?)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((UpDownBase<T>)d).RefreshText();
        }

        /// <summary>Text shown for the current Value; empty when there is none.</summary>
        protected virtual string ConvertValueToText()
        {
            return Value.HasValue ? Convert.ToString(Value.Value, CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>Value for the given text: null for empty text, the current Value if it does not parse.</summary>
        protected virtual T? ConvertTextToValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            try
            {
                return (T)Convert.ChangeType(text.Trim(), typeof(T), CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return Value;
            }
            catch (OverflowException)
            {
                return Value;
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            CommitText();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter)
            {
                CommitText();
                e.Handled = true;
            }
        }

        private void CommitText()
        {
            if (Text == shownText)
                return;
            Value = Clamp(ConvertTextToValue(Text));
            // Value may not have changed (rejected text), so show it again either way.
            RefreshText();
        }

        private T? Clamp(T? value)
        {
            if (!value.HasValue)
                return null;
            var comparer = Comparer<T>.Default;
            if (Minimum.HasValue && comparer.Compare(value.Value, Minimum.Value) < 0)
                return Minimum;
            if (Maximum.HasValue && comparer.Compare(value.Value, Maximum.Value) > 0)
                return Maximum;
            return value;
        }

        private void RefreshText()
        {
            string text;
            try
            {
                text = ConvertValueToText();
            }
            catch (Exception)
            {
                // A refused value keeps the current text (the converter marks the error itself).
                return;
            }
            shownText = text ?? string.Empty;
            Text = shownText;
        }
    }
}
