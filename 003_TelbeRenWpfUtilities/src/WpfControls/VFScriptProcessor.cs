/*
 * Extends the file processor with a file name pattern, a row of extra commands held in RowContent,
 * and a string form "value|directory|pattern" for saving and restoring. When the
 * ExtractFileFromPattern callback is set, each pattern assignment turns the pattern into a new
 * Value. Load and Save As rewrite the pattern from the chosen file, and Load also rewrites the
 * directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.ValiFrame.Base.VFGroupContainer;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using TelbeRen.WpfUtilities.Toolkit;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class VFScriptProcessor : VFFileProcessor, IVFScriptProcessor
    {
        /// <summary>
        /// This character joins the three parts in ToString and splits them in FromString.
        /// </summary>
        private const char Separator = '|';

        private string m_FileNamePattern;

        public IVFRow RowContent { get; } = new VFRow();

        public VFScriptProcessor(string name, string value, string defaultDirectory, string filter, string description)
        : base(name, value, defaultDirectory, filter, description)
        {
        }


        /// <summary>
        /// For example, Value "C:\s\a.txt", directory "C:\s" and pattern "a.txt" give
        /// "C:\s\a.txt|C:\s|a.txt". A null pattern leaves a trailing separator.
        /// </summary>
        public override string ToString()
        {
            //Saving the value and the default directory!
            return Value + Separator + DefaultDirectory + Separator + FileNamePattern;
        }

        /// <summary>
        /// Only a null string returns false, since any other string splits into at least one part.
        /// Value is applied first and the pattern last. That lets the ExtractFileFromPattern
        /// callback replace the first part when it is set. Missing parts leave the directory and
        /// the pattern unchanged.
        /// </summary>
        public override bool FromString(string str)
        {
            string[] split = str?.Split(Separator);
            if (split != null && split.Length > 0)
            {
                Value = split[0];
                //Loading Default directory (if present)
                if (split.Length > 1) DefaultDirectory = split[1];
                if (split.Length > 2) FileNamePattern = split[2];
                return true;

            }
            return false;

        }
        #region Methods
        /// <summary>
        /// After Value is set, the dialog's folder becomes DefaultDirectory and the bare file name
        /// becomes the pattern. The pattern setter may then reassign Value through the callback.
        /// </summary>
        protected override void LoadAction()
        {
            string fileName = HelperToolkit.GetFileName<OpenFileDialog>(DefaultDirectory, Filter);
            if (!string.IsNullOrEmpty(fileName))
            {
                Value = fileName;
                DefaultDirectory = Path.GetDirectoryName(fileName);
                FileNamePattern = FileName;
                ProcessedText = "";
                IsExpanded = false;
            }
        }

        protected override void SaveAsAction()
        {
            string fileName = HelperToolkit.GetFileName<SaveFileDialog>(DefaultDirectory, Filter);
            if (!string.IsNullOrEmpty(fileName))
            {
                // The file is written before Value is switched to it, because the Value update
                // accepts only paths that exist. The pattern then takes the new file name.
                WriteFile(fileName);
                UpdateBaseValueAndFileName(fileName);
                //Notification that the pattern may be changed
                FileNamePattern = FileName;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Allow pattern matching for the FileNamePattern property
        /// </summary>
        public string FileNamePattern
        {
            get => m_FileNamePattern;
            set
            {
                // Listeners are notified before the callback runs. A Value it returns still goes
                // through the existence check in the Value setter.
                m_FileNamePattern = value;
                NotifyPropertyChanged(nameof(FileNamePattern));
                if (ExtractFileFromPattern != null)
                    Value = ExtractFileFromPattern(value);
            }
        }

        /// <summary>
        /// It should provide the actual file name to be loaded/used in case if the <see cref="FileNamePattern"/> is set
        /// or the file has been changed using "SaveAs" method
        /// </summary>
        public Func<string, string> ExtractFileFromPattern { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// The relative size is a weight against the other entries in the row, and it defaults to
        /// 100.
        /// </summary>
        public void AddCommands(IVFValueElement vFCommand, double relativeSize = 100)
        {
            RowContent.Add(vFCommand, relativeSize);
        }

        /// <summary>
        /// A folder that does not exist is ignored and the current DefaultDirectory is kept.
        /// </summary>
        public void UpdateDefaultDirectory(string newFolder)
        {
            if (Directory.Exists(newFolder))
                DefaultDirectory = newFolder;
        }
        #endregion
    }
}
