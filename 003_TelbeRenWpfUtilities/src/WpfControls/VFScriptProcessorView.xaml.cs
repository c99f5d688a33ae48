/*
 * Only initializes the component from its XAML, and the class adds no logic of its own.
 */
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFScriptProcessorView.xaml
    /// </summary>
    public partial class VFScriptProcessorView : UserControl
    {
        public VFScriptProcessorView()
        {
            InitializeComponent();
        }

    }
}
