/*
 * Code-behind for the connection setup page, which LaunchWindow navigates to in the main region;
 * once loaded, it runs its view model's LoadedCommand.
 */
using System.Windows;
using System.Windows.Controls;
using Prism.Regions;
using TelbeRen.FrameGeneratorWpfBase.ViewModels;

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

        /// <summary>
        /// DataContext is cast directly, so the view model must be a ConnectionSetupViewModel when
        /// Loaded fires.
        /// </summary>
        private void ConnectionSetupView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ConnectionSetupViewModel)DataContext).LoadedCommand.Execute();
        }
    }
}
