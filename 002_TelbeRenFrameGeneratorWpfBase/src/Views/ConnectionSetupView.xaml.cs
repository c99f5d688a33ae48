using System.Windows.Controls;
using Prism.Regions;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for ConnectionSetupView.xaml
    /// </summary>
    public partial class ConnectionSetupView
    {
        public ConnectionSetupView(IRegionManager regionManager)
        {
            InitializeComponent();
        }
    }
}
