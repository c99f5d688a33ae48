/*
 * Code-behind for a user control that exposes one bindable flag, UseGradient, which is held in a
 * plain field and reported through INotifyPropertyChanged. The event fires on every assignment,
 * even when the value does not change.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for MultiColoredBar.xaml
    /// </summary>
    public partial class MultiColoredBar : UserControl, INotifyPropertyChanged
    {
        private bool m_UseGradient = false;

        public bool UseGradient
        {
            get { return m_UseGradient; }
            set
            {
                m_UseGradient = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("UseGradient"));
            }
        }

        public MultiColoredBar()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
