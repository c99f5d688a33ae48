/*
 * Code-behind for the bottom bar that loads its XAML; the collapse/expand checked handler is wired
 * for the markup but does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for BottomBar.xaml
    /// </summary>
    public partial class BottomBar
    {
        public BottomBar()
        {
            InitializeComponent();
        }

        private void CollapseExpand_Checked(object sender, RoutedEventArgs e)
        {
        }
    }
}
