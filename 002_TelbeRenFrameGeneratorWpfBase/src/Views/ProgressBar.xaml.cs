using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views {
    /// <summary>
    /// Interaction logic for ProgressBar.xaml
    /// </summary>
    public partial class ProgressBar: UserControl {
        /// <summary>
        /// Only loads the XAML; the bar has no binding, so its value must be set through pbStatus.
        /// </summary>
        public ProgressBar() {
            InitializeComponent();
        }
    }
}
