using System.Windows;

namespace TelbeRen.ValiFrame.UserInterface
{
    /// <summary>
    /// Tells the user that the program met an error and where the crash information was saved.
    /// </summary>
    public partial class VFExceptionDialog : Window
    {
        public VFExceptionDialog(string zipFileName)
        {
            InitializeComponent();
            ZipFileNameTextBox.Text = zipFileName;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
