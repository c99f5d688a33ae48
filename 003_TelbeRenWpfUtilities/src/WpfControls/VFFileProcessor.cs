/*
 * Extends the file editor with a ProcessedText string and an IsExpanded flag, and both raise
 * change notifications. Opening a file through the Load dialog empties the processed text and
 * collapses the view.
 */
using System.Windows.Forms;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.WpfUtilities.Toolkit;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class VFFileProcessor : VFFileEditor, IVFBaseProcessor
    {

        public VFFileProcessor(string name, string value, string defaultDirectory, string filter, string description)
        : base(name, value, defaultDirectory, filter, description)
        {
        }

        /// <summary>
        /// Both resets run after any non-empty dialog choice, even if the Value setter rejects the
        /// file because it does not exist.
        /// </summary>
        protected override void LoadAction()
        {
            string fileName = HelperToolkit.GetFileName<OpenFileDialog>(DefaultDirectory, Filter);
            if (!string.IsNullOrEmpty(fileName))
            {
                Value = fileName;
                ProcessedText = "";
                IsExpanded = false;
            }
        }

        private string m_ProcessedText;
        public string ProcessedText
        {
            get => m_ProcessedText;
            set
            {
                m_ProcessedText = value;
                NotifyPropertyChanged(nameof(ProcessedText));
            }
        }


        private bool m_IsExpanded;
        public bool IsExpanded
        {
            get => m_IsExpanded;
            set
            {
                m_IsExpanded = value;
                NotifyPropertyChanged(nameof(IsExpanded));
            }
        }
    }
}
