using Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using TelbeRen.WpfUtilities.Toolkit;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Advanced implementation of <see cref="VFFilePath"/>. It support editing of content of selected file, with menu options (load, save), notifications about text changed
    /// and some additional informations about the position in the text content
    /// </summary>
    public class VFFileEditor : VFFilePath, IVFFileEditor
    {
        private string m_Text;
        private string m_FileName;
        private int m_SelectionStart;
        protected ICommand m_DelegateLoad;
        protected ICommand m_DelegateSave;
        protected ICommand m_DelegateSaveAs;
        private bool m_IsTextChanged;
        private string m_SelectedText = "";
        private double m_VerticalPixelsShift;
        private double m_HorizontalPixelsShift;
        private IVFSearchSupport m_SearchSupport = new SearchSupport();

        public IVFSearchSupport SearchSupport
        {
            get { return m_SearchSupport; }
            set
            {
                m_SearchSupport = value;
                NotifyPropertyChanged(nameof(SearchSupport));
            }
        }


        /// <summary>
        /// Standard constructor with reduced number of arguments 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="defaultDirectory"></param>
        /// <param name="filter"></param>
        /// <param name="description"></param>
        public VFFileEditor(string name, string value, string defaultDirectory, string filter, string description)
        : this(name, value, defaultDirectory, filter, false, description)
        {
        }

        /// <inheritdoc cref="VFFilePath"/>
        ///<param name="allowMultiSelect"> A flag which allowing to select more than one file with the help of <see cref="VFFilePath"/></param>
        private VFFileEditor(string name, string value, string defaultDirectory, string filter, bool allowMultiSelect, string description)
        : base(name, value, defaultDirectory, filter, allowMultiSelect, description)
        {
            // FileName must be set before UpdateTextFromFile, which compares it with Value to
            // decide whether to join Value to DefaultDirectory.
            FileName = Path.GetFileName(Value);

            m_DelegateLoad = new DelegateCommand(LoadAction);
            LoadCommand = new VFCommand("Load", m_DelegateLoad);
            m_DelegateSave = new DelegateCommand(SaveAction);
            SaveCommand = new VFCommand("Save", m_DelegateSave);
            m_DelegateSaveAs = new DelegateCommand(SaveAsAction);
            SaveAsCommand = new VFCommand("Save as", m_DelegateSaveAs);
            ContextMenuCommands.Add(LoadCommand);
            ContextMenuCommands.Add(SaveCommand);
            ContextMenuCommands.Add(SaveAsCommand);
            UpdateTextFromFile();
        }

        /// <summary>
        /// A content of the menu used to combine the name of the editor (and to use OpenFileDialog class) 
        /// </summary>
        public ObservableCollection<IVFCommand> ContextMenuCommands { get; } = new ObservableCollection<IVFCommand>();

        protected virtual void LoadAction()
        {
            // An empty result means the dialog was cancelled, and nothing changes.
            string fileName = HelperToolkit.GetFileName<System.Windows.Forms.OpenFileDialog>(DefaultDirectory, Filter);
            if (!string.IsNullOrEmpty(fileName))
            {
                // The Value setter reads the file when it exists, so this replaces the text.
                Value = fileName; //Automatically load content
            }
        }

        protected virtual void SaveAction()
        {
            // Save writes to the current Value; a bare file name lies in DefaultDirectory, as when
            // loading.
            WriteFile(Value); //override stored file name
        }


        protected virtual void SaveAsAction()
        {
            string fileName = HelperToolkit.GetFileName<System.Windows.Forms.SaveFileDialog>(DefaultDirectory, Filter);
            if (!string.IsNullOrEmpty(fileName))
            {
                WriteFile(fileName);
                // The write happens before Value switches, and Value switches only if the new file
                // now exists; the text is not read back.
                UpdateBaseValueAndFileName(fileName);
            }
        }

        /// <summary>
        /// Overridden version of base property to update content of text field only after right condition (file exists)
        /// </summary>
        public override string Value
        {
            get => base.Value;
            set
            {
                // A path that does not exist leaves Value and the text unchanged and reports
                // FileNotFoundException via LoadExceptionAction.
                if(UpdateBaseValueAndFileName(value))
                    UpdateTextFromFile();
            }
        }


        /// <summary>
        /// Content of the file
        /// </summary>
        public string Text
        {
            get => m_Text;
            set
            {
                // Every assignment, including loading from a file, marks the text as changed;
                // loaders reset the flag afterwards.
                SearchSupport.WholeText = value;
                m_Text = value;
                IsTextChanged = true;
                NotifyPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Indicate that the content has been changed
        /// </summary>
        public bool IsTextChanged
        {
            get => m_IsTextChanged;
            set
            {
                bool original = m_IsTextChanged;
                m_IsTextChanged = value;
                // Save as is enabled only while there are unsaved changes.
                SaveAsCommand.CanExecute = value;
                if (m_IsTextChanged)
                {
                    //Add only once
                    if (!original)
                        FileName += "*";
                }
                else
                    FileName = Path.GetFileName(Value);
                NotifyPropertyChanged(nameof(IsTextChanged));
            }
        }

        /// <summary>
        /// Name of the file. It is used primarily in the <see cref="VFParameterView"/> and it could be with something appended (like "*" - if content has been changed)
        /// Hide the inner value
        /// </summary>
        public string FileName
        {
            get => m_FileName;
            private set
            {
                m_FileName = value;
                NotifyPropertyChanged(nameof(FileName));
            }
        }

        /// <summary>
        /// This member store the position of selection start (cursor) in the editable text field. Used to support the notifications in the UI
        /// </summary>
        public int SelectionStart
        {
            get => m_SelectionStart;
            set
            {
                m_SelectionStart = value;
                NotifyPropertyChanged(nameof(SelectionStart));
            }
        }

        /// <summary>
        /// The selected text based on SelectionStart and SelectionEnd members. Set to empty per default
        /// </summary>
        public string SelectedText
        {
            get => m_SelectedText;
            set
            {
                m_SelectedText = value;
                NotifyPropertyChanged(nameof(SelectedText));
            }
        }

        /// <summary>
        /// Command allowing to load new file content
        /// </summary>
        public IVFCommand LoadCommand { get; protected set; }

        /// <summary>
        /// Command allowing to save the current content of file text field
        /// </summary>
        public IVFCommand SaveCommand { get; protected set; }

        /// <summary>
        /// Command allowing to save the current content of file text field with the notification about new file path selection
        /// </summary>
        public IVFCommand SaveAsCommand { get; protected set; }

        /// <summary>
        /// Action called in saving file operation, when the exception appears
        /// </summary>
        public Action<Exception> WriteExceptionAction { get; set; }

        /// <summary>
        /// Action called in loading file operation, when the exception appears
        /// </summary>
        public Action<Exception> LoadExceptionAction { get; set; }

        /// <summary>
        /// Store the number of height pixels that need to be added to the Editor content View size in the Binding purpose
        /// </summary>
        public double VerticalPixelsShift
        {
            get => m_VerticalPixelsShift;
            set
            {
                m_VerticalPixelsShift = value;
                NotifyPropertyChanged(nameof(VerticalPixelsShift));
            }
        }

        /// <summary>
        /// Store the number of width pixels that need to be added to the Editor content View size in the Binding purpose
        /// </summary>
        public double HorizontalPixelsShift
        {
            get => m_HorizontalPixelsShift;
            set
            {
                m_HorizontalPixelsShift = value;
                NotifyPropertyChanged(nameof(HorizontalPixelsShift));
            }
        }
        #region Methods
        /// <summary>
        /// Add new commands to the editor context
        /// </summary>
        /// <param name="vFCommand"></param>
        public void AddContextMenuCommands(VFCommand vFCommand)
        {
            ContextMenuCommands.Add(vFCommand);
        }

        #endregion

        protected void WriteFile(string fileName)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName == Path.GetFileName(fileName) ? Path.Combine(DefaultDirectory, fileName) : fileName, false))
                {
                    sw.Write(Text);
                }
                // The flag is cleared only after a successful write; on failure the changes stay
                // marked.
                IsTextChanged = false;
            }
            catch(Exception e)
            {
                // Errors are passed on, not rethrown; with no action set they are dropped
                // silently.
                WriteExceptionAction?.Invoke(e);
            }
        }

        private void UpdateTextFromFile()
        {
            //if the actual value is in the form of "valid_input\valid_file_name.ext"
            string filePath = (Value == FileName) ? System.IO.Path.Combine(DefaultDirectory, Value) : Value;
            //otherwise assume that value is special form "valid_input"
            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    Text = sr.ReadToEnd();
                }
                IsTextChanged = false;
                Log.Internal($"The file \"{filePath}\" is loaded!");
            }
            catch(Exception e)
            {
                // A read failure leaves the text and the changed flag as they were, and is logged.
                Log.Warning($"The file \"{filePath}\" could not be loaded!", e);
                LoadExceptionAction?.Invoke(e);
            }
        }

        protected bool UpdateBaseValueAndFileName(string fileName)
        {
            if (File.Exists(fileName))
            {
                // base.Value is set so the overridden setter does not reload the file recursively.
                base.Value = fileName;
                FileName = Path.GetFileName(Value);
                return true;
            }
            LoadExceptionAction?.Invoke(new FileNotFoundException($"The file \"{fileName}\" could not be found!"));
            return false;
        }

        /// <summary>
        /// Convenient method to convert all selected text using provided <paramref name="ConversionMethod"/>
        /// </summary>
        /// <param name="ConversionMethod"></param>
        public void SubsituteSelectionUsing(Func<string, string> ConversionMethod) => HelperToolkit.SubsituteSelectionUsing(this, ConversionMethod);
        
    }
}
