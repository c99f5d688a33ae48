/*
 * Drives the main window. It caps its size to the primary screen's maximised area and navigates
 * the main Prism region between the connection setup and signal generation pages. It also shows or
 * hides the log view on CollapseExpandLogEvent and lets the user drag, maximise or restore the
 * window with the mouse. Closing goes through the message strip aggregator, which can veto it and
 * may also close the window through the registered Close action. On load, a window lying off every
 * screen moves to the origin, and the connection page is selected.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Drawing;
using System.Windows.Forms;
using TelbeRen.WpfUtilities.Toolkit;
using System;
using System.Linq;
using TelbeRen.FrameGeneratorWpfBase.General.MessageBox;
using TelbeRen.FrameGeneratorWpfBase.Events;
using Prism.Events;
using Prism.Regions;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for LaunchWindow.xaml
    /// </summary>
    public partial class LaunchWindow
    {
        private const string MainRegion = "MainRegion";
        private readonly IMessageStripAggregator MessageStripAggregator;
        private readonly IRegionManager m_RegionManager;

        /// <summary>
        /// The parameters default to null, yet messageStripAggregator and eventAggregator are
        /// dereferenced here, so the container must supply both.
        /// </summary>
        public LaunchWindow(IMessageStripAggregator messageStripAggregator = null, IRegionManager regionManager = null, IEventAggregator eventAggregator = null)
        {
            InitializeComponent();
            // Limits the size to the primary screen's maximised area, so a maximised window keeps
            // clear of its taskbar.
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            MaxWidth = SystemParameters.MaximizedPrimaryScreenWidth;

            MessageStripAggregator = messageStripAggregator;
            MessageStripAggregator.RegisterAction(MessageStripAction.Close, Close);
            m_RegionManager = regionManager;
            // The bottom bar's collapse/expand shows or hides the log; null counts as shown.
            eventAggregator.GetEvent<CollapseExpandLogEvent>().Subscribe(expanded =>
                LogView.Visibility = expanded == false ? Visibility.Collapsed : Visibility.Visible);
        }

        private void ConnectDisconnectButton_Checked(object sender, RoutedEventArgs e)
        {
            m_RegionManager.RequestNavigate(MainRegion, nameof(ConnectionSetupView));
        }

        /// <summary>
        /// The derived application registers its signal generation view for navigation under
        /// this name.
        /// </summary>
        private void SignalGenerationButton_Checked(object sender, RoutedEventArgs e)
        {
            m_RegionManager.RequestNavigate(MainRegion, "SignalGenerationView");
        }

        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            new AboutView { Owner = this }.ShowDialog();
        }

        private void Maximize(object sender, RoutedEventArgs e)
        {
            if (WindowState == WindowState.Maximized)
            {
                WindowState = WindowState.Normal;
            }
            else
            {
                WindowState = WindowState.Maximized;
            }
        }

        private void MoveWindow(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                // One left click starts a drag, while a double click toggles between maximised and
                // normal instead.
                if (e.ClickCount == 1)
                    this.DragMove();
                else if (e.ClickCount == 2)
                    Maximize(sender, e);
            }
        }

        private bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            return Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(rect));
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CheckWindowVisibility();
            // The application starts on the connection page.
            ConnectDisconnectButton.IsChecked = true;
        }

        private void CheckWindowVisibility()
        {
            // Only a 2 by 2 square at the top-left corner is tested, so the window counts as
            // visible while that corner lies in some screen's working area; for example, Left =
            // -5000 on a single 1920-wide screen fails the test and resets the position to (0, 0).
            if(!IsVisibleOnAnyScreen(new Rectangle((int)Left, (int)Top, 2, 2)))
            {
                Left = Top = 0;
            }
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            //force position refresh
            var popups = HelperToolkit.GetOpenPopups();
            foreach (System.Windows.Controls.Primitives.Popup p in popups)
            {
                // Changing and then restoring the offset makes each open popup recompute its
                // placement against the moved window, with no net change to the offset.
                var offset = p.HorizontalOffset;
                p.HorizontalOffset = offset + 1;
                p.HorizontalOffset = offset;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing through the Close action registered in the constructor also passes through
            // here, so the aggregator is asked again in that case.
            if (!MessageStripAggregator.CheckCanContinue(MessageStripAction.Close))
                e.Cancel = true;
        }
    }
}
