/*
 * Code-behind whose constructor only builds the view from its XAML markup.
 */
namespace FrameGeneratorExample.Views
{
    public partial class SignalGenerationView
    {
        public SignalGenerationView()
        {
            InitializeComponent();
        }
    }
}
