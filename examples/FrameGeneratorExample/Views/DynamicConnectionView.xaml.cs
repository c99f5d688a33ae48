/*
 * Code-behind whose constructor only loads the view's XAML through InitializeComponent.
 */
namespace FrameGeneratorExample.Views
{
    public partial class DynamicConnectionView
    {
        public DynamicConnectionView()
        {
            InitializeComponent();
        }
    }
}
