using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views.Connections {
    /// <summary>
    /// Interaction logic for AwgConnectionView.xaml
    /// </summary>
    public partial class AwgConnectionView: UserControl {
        /// <summary>
        /// Starts empty: ControlsGrid holds no children until something adds them.
        /// </summary>
        public AwgConnectionView() {
            InitializeComponent();
        }
    }
}
