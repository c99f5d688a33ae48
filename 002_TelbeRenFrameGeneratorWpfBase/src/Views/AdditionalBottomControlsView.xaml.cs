/*
 * Code-behind that only loads the control's XAML; all its content and behaviour come from the
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for AdditionalBottomControlsView.xaml
    /// </summary>
    public partial class AdditionalBottomControlsView : UserControl
    {
        public AdditionalBottomControlsView()
        {
            InitializeComponent();
        }
    }
}
