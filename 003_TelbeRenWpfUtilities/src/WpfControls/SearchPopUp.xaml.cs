/*
 * Code-behind for a search pop-up that highlights a result inside a separate TextBox. IsOpen is a
 * dependency property whose wrapper also raises PropertyChanged, and RelatedTextBox names the box
 * to act on. Res_ValueChanged reads the ResPos and ResLen values as a start and a length, selects
 * that range, and then focuses the box and brings it into view.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TelbeRen.WpfUtilities.Toolkit;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for SearchPopUp.xaml
    /// </summary>
    public partial class SearchPopUp : UserControl, INotifyPropertyChanged
    {
        public static DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(SearchPopUp));

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set
            {
                this.SetValue(IsOpenProperty, value);
                // Raised only through this wrapper, so a binding that sets the value directly does
                // not raise it.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsOpen"));
            }
        }

        public static DependencyProperty RelatedTextBoxProperty =
            DependencyProperty.Register("RelatedTextBox", typeof(TextBox), typeof(SearchPopUp));

        public TextBox RelatedTextBox
        {
            get { return (TextBox)this.GetValue(RelatedTextBoxProperty); }
            set
            {
                this.SetValue(RelatedTextBoxProperty, value);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SearchPopUp()
        {
            InitializeComponent();
        }

        private void Res_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The ResPos and ResLen values are doubles, which ToInt converts into a character
            // position and a count.
            RelatedTextBox.Select(ResPos.Value.ToInt(), ResLen.Value.ToInt());
            RelatedTextBox.SelectionStart = ResPos.Value.ToInt();
            RelatedTextBox.SelectionLength = ResLen.Value.ToInt();

            // Moves both logical focus and keyboard focus to the box, so the selection shows as
            // highlighted there.
            RelatedTextBox.Focus();
            Keyboard.Focus(RelatedTextBox);
            RelatedTextBox.BringIntoView();
        }
    }
}
