using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for LogView.xaml
    /// </summary>
    public partial class LogView
    {
        /// <summary>
        /// Layout only; the view has no code-behind logic.
        /// </summary>
        public LogView()
        {
            InitializeComponent();
        }
    }
}
