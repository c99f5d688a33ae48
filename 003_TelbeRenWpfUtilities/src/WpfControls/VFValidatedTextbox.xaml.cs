/*
 * Edits a VFValidatedString through a text box. The text is filled from the parameter when the
 * property is set and written back to it when the text box loses focus. If the parameter rejects
 * the text, the box turns red, shows the parameter's ErrorText in a tooltip and restores the
 * parameter's current string. On success the tooltip is cleared and the colour is reset.
 */
using TelbeRen.ValiFrame.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFValidatedTextbox.xaml
    /// </summary>
    public partial class VFValidatedTextbox : UserControl
    {
        public static readonly DependencyProperty VFValidatedStringProperty = DependencyProperty.Register("VFValidatedString", typeof(VFValidatedString), typeof(VFValidatedTextbox), new PropertyMetadata(null, OnVFValidatedStringChanged));
        public static readonly DependencyProperty IndicateValueAppliedProperty = DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFValidatedTextbox), new PropertyMetadata(true));

        public VFValidatedString VFValidatedString
        {
            get { return (VFValidatedString)GetValue(VFValidatedStringProperty); }
            set { SetValue(VFValidatedStringProperty, value); }
        }

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        private static void OnVFValidatedStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Skips a null new value, so clearing the property leaves the last text in place.
            if ((d is VFValidatedTextbox vfValidatedTextbox) && (vfValidatedTextbox.VFValidatedString != null))
            {
                vfValidatedTextbox.UpdateTextbox();
            }
        }

        private void UpdateTextbox()
        {
            InputTextbox.Text = VFValidatedString.StringValue;
        }

        public VFValidatedTextbox()
        {
            IndicateValueApplied = true;
            InitializeComponent();
            // Covers a value already present after InitializeComponent; later assignments go
            // through the change callback.
            if (this.VFValidatedString != null)
                UpdateTextbox();
        }

        private void InputTextbox_LostFocus(object sender, RoutedEventArgs e)
        {
            UpdateProperty();
        }

        private void UpdateProperty()
        {
            try
            {
                // Throws when the parameter rejects the text; the catch then puts back the string
                // the parameter still holds.
                this.VFValidatedString.StringValue = this.InputTextbox.Text;
                this.ToolTip = null;
                InputTextbox.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["DefaultBlack"];
            }
            catch (Exception)
            {
                InputTextbox.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["TelbeRenRed"];
                this.ToolTip = VFValidatedString.ErrorText + "\r\nValue was not changed.";
                InputTextbox.Text = VFValidatedString.StringValue;
            }
        }
    }
}
