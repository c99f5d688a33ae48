using TelbeRen.ValiFrame.Base;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// The window shown while the application starts; it shows the program name.
    /// </summary>
    public partial class Splash
    {
        public Splash()
        {
            InitializeComponent();
            ProgramName.Text = ProgramInformation.Name;
        }
    }
}
