/*
 * Lets the user choose a folder for a bound VFFolderPath, either through a folder browser opened
 * by a button or a double-click, or by typing into a textbox. A dialog choice is written into
 * VFFolderPath.Value and mirrored in the textbox. Typed text is checked when focus leaves the
 * textbox. Binding a new VFFolderPath marks the value applied and seeds both the textbox and the
 * dialog from it.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.WpfUtilities.Toolkit;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFFolderPickControl.xaml
    /// </summary>
    public partial class VFFolderPickControl : UserControl
    {
        public static readonly DependencyProperty VFFolderPathProperty =
            DependencyProperty.Register("VFFolderPath", typeof(VFFolderPath), typeof(VFFolderPickControl),
            new PropertyMetadata(null, OnVFFolderPathChanged));

        /// <summary>
        /// One dialog instance lives as long as the control, so its SelectedPath carries over
        /// between openings.
        /// </summary>
        private readonly System.Windows.Forms.FolderBrowserDialog openFolderDialog = new System.Windows.Forms.FolderBrowserDialog();

        public VFFolderPickControl()
        {
            InitializeComponent();
            MouseDoubleClick += VFFolderPickControl_MouseDoubleClick;
            IsHitTestVisible = true;

            // A value supplied by a binding normally arrives after construction, so in that case
            // the change callback does the seeding.
            if (VFFolderPath != null)
            {
                InitializeControl();
            }
        }
        void InitializeControl()
        {
            // Seeding the dialog makes it open at the current folder rather than where it was last
            // left.
            openFolderDialog.SelectedPath = VFFolderPath?.Value;
            Textbox.Text = VFFolderPath?.Value;
        }

        void VFFolderPickControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFolderDialog();
        }

        public VFFolderPath VFFolderPath
        {
            get { return (VFFolderPath)GetValue(VFFolderPathProperty); }
            set { SetValue(VFFolderPathProperty, value); }
        }

        public static readonly DependencyProperty IndicateValueAppliedProperty =
        DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFFolderPickControl),
            new PropertyMetadata(true));

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        private static void OnVFFolderPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The type check skips any other object the callback is called for.
            if (d is VFFolderPickControl _control)
                _control.OnVFFolderPathChanged(e);
        }

        private void OnVFFolderPathChanged(DependencyPropertyChangedEventArgs e)
        {
            IndicateValueApplied = true;
            InitializeControl();
        }

        void SelectButton_Click(object sender, RoutedEventArgs e)
        {
            ShowFolderDialog();
        }

        void ShowFolderDialog()
        {
            // Cancelling the dialog leaves both the path and the textbox as they were.
            if (openFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                VFFolderPath.Value = openFolderDialog.SelectedPath;
                Textbox.Text = VFFolderPath.Value;
            }
        }

        private void Textbox_LostFocus(object sender, RoutedEventArgs e)
        {
            string[] filenames = Textbox.Text.Split('\n');
            bool validInput = true;
            foreach (var filename in filenames)
            {
                // Input is rejected when any newline-separated line names an existing file. Lines
                // naming folders or paths that do not exist pass.
                if (File.Exists(filename))
                {
                    validInput = false;
                    break;
                }
            }

            try
            {
                // Empty or passing text is stored as the folder value and shown in the default
                // brush. Otherwise the textbox is reset to the stored value in the error brush,
                // with an explanatory tooltip.
                if (string.IsNullOrEmpty(Textbox.Text) | validInput)
                {
                    VFFolderPath.Value = Textbox.Text;
                    Textbox.Foreground = (Brush)Application.Current.Resources["DefaultBlack"];
                    ToolTip = null;
                }
                else
                {
                    Textbox.Text = VFFolderPath.Value;
                    Textbox.Foreground = (Brush)Application.Current.Resources["TelbeRenRed"];
                    ToolTip = "File/s selection invalid. Input has be reset to previous valid state";
                }
            }
            catch (Exception exception)
            {
                // An exception in either branch restores the folder default and shows the
                // exception message as the tooltip.
                VFFolderPath.SetToDefault();
                Textbox.Text = VFFolderPath.Value;
                ToolTip = exception.Message;
            }
        }
    }
}
