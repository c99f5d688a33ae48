using TelbeRen.ValiFrame.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFStringTextBox.xaml
    /// </summary>
    public partial class VFStringTextBox : UserControl
    {
        /// <summary>
        /// Each control sets its own placeholder parameter, so the getter returns a usable object even
        /// when nothing is bound.
        /// </summary>
        public static readonly DependencyProperty VFStringProperty = DependencyProperty.Register("VFString", typeof(object), typeof(VFStringTextBox), new PropertyMetadata(null, OnVFStringChanged));
        public static readonly DependencyProperty IndicateValueAppliedProperty = DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFStringTextBox), new PropertyMetadata(true));


        public IVFParameter VFString
        {
            get { return (IVFParameter)GetValue(VFStringProperty); }
            set { SetValue(VFStringProperty, value); }
        }

        /// <summary>
        /// Runs only on change, so the text box is refreshed whenever a new parameter is assigned.
        /// </summary>
        private static void OnVFStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is VFStringTextBox vfStringTextBox) && (vfStringTextBox.VFString != null))
            {
                vfStringTextBox.UpdateTextbox();
            }
        }

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }
        
        public VFStringTextBox()
        {
            IndicateValueApplied = true;
            InitializeComponent();
            // A placeholder of its own, so an edit in an unbound box reaches no other box; a
            // binding replaces it. The change callback fills the text box.
            SetCurrentValue(VFStringProperty, new VFString("ErrorString", "ErrorString"));
        }

        private void UpdateTextbox()
        {
            StringTextbox.Text = this.VFString.StringValue;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            UpdateProperty();
        }

        /// <summary>
        /// On rejection the text is reset to the parameter's unchanged value, so the box never
        /// shows a value that was not applied.
        /// </summary>
        private void UpdateProperty()
        {
            try
            {
                this.VFString.StringValue = StringTextbox.Text;
                ToolTip = null;
                StringTextbox.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["DefaultBlack"];
            }
            catch (Exception)
            {
                StringTextbox.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["TelbeRenRed"];
                // The leading line break leaves an empty first tooltip line, as no error text is
                // available here.
                ToolTip = "\r\nValue was not changed.";
                StringTextbox.Text = this.VFString.StringValue;
            }
        }
    }
}
