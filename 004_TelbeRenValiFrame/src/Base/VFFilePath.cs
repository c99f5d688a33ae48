using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A path to one file (or several, separated by new lines, when AllowMultiSelect is set), chosen
    /// in a dialog that starts in DefaultDirectory and shows the files that Filter names.
    /// </summary>
    [Serializable]
    public class VFFilePath : VFString
    {
        private string m_DefaultDirectory;

        public VFFilePath(string name, string value, string defaultDirectory, string filter, bool allowMultiSelect, string description)
            : base(name, value, description)
        {
            m_DefaultDirectory = defaultDirectory;
            Filter = filter;
            AllowMultiSelect = allowMultiSelect;
        }

        public string DefaultDirectory
        {
            get => m_DefaultDirectory;
            set
            {
                m_DefaultDirectory = value;
                NotifyPropertyChanged(nameof(DefaultDirectory));
            }
        }

        /// <summary>
        /// A file dialog filter such as "Text files|*.txt;*.log".
        /// </summary>
        public string Filter { get; }

        public bool AllowMultiSelect { get; }

        /// <summary>
        /// A save path names a file that need not exist yet.
        /// </summary>
        public bool IsSavePath { get; set; }
    }
}
