/*
 * Lets the user pick one or more file paths for a bound VFFilePath, either through a file dialog
 * opened by a button or a double-click, or by typing into a textbox. The dialog kind follows the
 * path object: a save dialog for save paths, a multi-select dialog, or a single open dialog.
 * Chosen names go into VFFilePath.Value and are mirrored in the textbox. Typed text is checked
 * when focus leaves the textbox and is either accepted or replaced by the stored value. Binding a
 * new VFFilePath refreshes the textbox through the change callback.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.WpfUtilities.Toolkit;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFFilePickControl.xaml
    /// </summary>
    public partial class VFFilePickControl : UserControl
    {
        public static readonly DependencyProperty VFFilePathProperty =
            DependencyProperty.Register("VFFilePath", typeof(VFFilePath), typeof(VFFilePickControl),
            new PropertyMetadata(null, OnVFFilePathChanged));
        public VFFilePickControl()
        {
            InitializeComponent();
            MouseDoubleClick += VFFilePickControl_MouseDoubleClick;
            IsHitTestVisible = true;

            // A value supplied by a binding normally arrives after construction, so in that case
            // the textbox is filled by the change callback instead.
            if (VFFilePath != null)
            {
                InitializeControl();
            }
        }

        void InitializeControl()
        {
            Textbox.Text = VFFilePath?.Value;
        }

        void VFFilePickControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFileDialog();
        }

        public VFFilePath VFFilePath
        {
            get { return (VFFilePath)GetValue(VFFilePathProperty); }
            set { SetValue(VFFilePathProperty, value); }
        }

        public static readonly DependencyProperty IndicateValueAppliedProperty =
        DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFFilePickControl),
            new PropertyMetadata(true));

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        private static void OnVFFilePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as VFFilePickControl).OnVFFilePathChanged(e);
        }

        private void OnVFFilePathChanged(DependencyPropertyChangedEventArgs e)
        {
            IndicateValueApplied = true;
            InitializeControl();
        }

        void SelectButton_Click(object sender, RoutedEventArgs e)
        {
            ShowFileDialog();
        }

        void ShowFileDialog()
        {
            string fileName;
            // Multiple names are joined with newlines, the same separator Textbox_LostFocus splits
            // on. A null result leaves the path and the textbox unchanged.
            if (VFFilePath.IsSavePath)
                fileName = HelperToolkit.GetFileName<System.Windows.Forms.SaveFileDialog>(VFFilePath.DefaultDirectory, VFFilePath.Filter);
            else if(VFFilePath.AllowMultiSelect)
                fileName = HelperToolkit.GetFileNameMultiselect(VFFilePath.DefaultDirectory, VFFilePath.Filter) is string[] fileNames ? string.Join("\n", fileNames) : null;
            else
                fileName = HelperToolkit.GetFileName<System.Windows.Forms.OpenFileDialog>(VFFilePath.DefaultDirectory, VFFilePath.Filter);

            if (fileName != null)
            {
                VFFilePath.Value = fileName;
                Textbox.Text = VFFilePath.Value;
            }
        }

        private void Textbox_LostFocus(object sender, RoutedEventArgs e)
        {
            // For a filter "Text|*.txt;*.log" the parts are "Text", "", ".txt", "", ".log", and a
            // name passes only if Path.GetExtension returns one of them.
            string[] validExtensions = VFFilePath.Filter.Split('*', '|', ';');

            string[] filenames = Textbox.Text.Split('\n');
            bool validInput = true;
            foreach (var filename in filenames)
            {
                // A name must also exist on disk unless this is a save path, and one failing line
                // rejects the whole input.
                if (!(File.Exists(filename) || VFFilePath.IsSavePath) || !validExtensions.Contains(Path.GetExtension(filename)))
                {
                    validInput = false;
                    break;
                }
            }

            try
            {
                // Empty text is accepted regardless of the checks. Rejected text is replaced by
                // the stored value and shown in the error brush.
                if (string.IsNullOrEmpty(Textbox.Text) | validInput)
                {
                    VFFilePath.Value = Textbox.Text;
                    Textbox.Foreground = (Brush)Application.Current.Resources["DefaultBlack"];
                    ToolTip = null;
                }
                else
                {
                    Textbox.Text = VFFilePath.Value;
                    Textbox.Foreground = (Brush)Application.Current.Resources["TelbeRenRed"];
                    ToolTip = "File/s selection invalid. Input has be reset to previous valid state";
                }
            }
            catch (Exception exception)
            {
                // An exception from either branch resets the path to its default and shows the
                // exception message as the tooltip.
                VFFilePath.SetToDefault();
                Textbox.Text = VFFilePath.Value;
                ToolTip = exception.Message;
            }
        }
    }
}
