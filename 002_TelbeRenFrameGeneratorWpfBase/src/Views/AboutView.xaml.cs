using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView
    {
        /// <summary>
        /// Layout only; the view has no code-behind logic.
        /// </summary>
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
