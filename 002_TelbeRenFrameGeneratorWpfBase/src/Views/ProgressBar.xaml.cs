using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views {
    /// <summary>
    /// Interaction logic for ProgressBar.xaml
    /// </summary>
    public partial class ProgressBar: UserControl {
        /// <summary>
        /// Only loads the XAML; pbStatus binds to ProgressBarViewModel, which the view gets through
        /// AutoWireViewModel.
        /// </summary>
        public ProgressBar() {
            InitializeComponent();
        }
    }
}
