using System.Windows.Controls;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Shows the open message strips of MessageBoxesViewModel, each with its confirm button.
    /// </summary>
    public partial class MessageBoxesView : UserControl
    {
        public MessageBoxesView()
        {
            InitializeComponent();
        }
    }
}
