/*
 * Holds the bindable state of a text editor view: the text, its processed form, the selection, the
 * expanded state and the scroll offsets, plus commands shown in a row and in a context menu. Each
 * property setter goes through Prism's SetProperty, which raises change notification only when the
 * value differs. Setting Text also feeds the search helper. Selection substitution is handed to a
 * shared toolkit method that receives the whole editor.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.ValiFrame.Base.VFGroupContainer;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using TelbeRen.WpfUtilities.Toolkit;
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class VFEditor : BindableBase, IVFValueElement, IVFEditor
    {
        public void AddCommands(VFCommand vFCommand, double relativeSize = 100d)
        {
            // The command is added to the row together with its relative size, which defaults to
            // 100.
            RowContent.Add(vFCommand, relativeSize);
        }

        public void AddContextMenuCommands(VFCommand vFCommand)
        {
            ContextMenuCommands.Add(vFCommand);
        }
        public IVFRow RowContent { get; } = new VFRow();
        public ObservableCollection<IVFCommand> ContextMenuCommands { get; } = new ObservableCollection<IVFCommand>();
        public string Name { get; set; }
        private string m_Text = "";
        /// <summary>
        /// The search helper gets the new text before change notification is raised, so listeners
        /// reacting to Text already find WholeText updated. A helper assigned later through
        /// SearchSupport receives text only on the next Text assignment.
        /// </summary>
        public string Text { get { return m_Text; } set { SearchSupport.WholeText = value; SetProperty(ref m_Text, value); } }
        private string m_ProcessedText = "Not yet processed";
        public string ProcessedText { get { return m_ProcessedText; } set { SetProperty(ref m_ProcessedText, value); } }
        private int m_SelectionStart;
        public int SelectionStart { get { return m_SelectionStart; } set { SetProperty(ref m_SelectionStart, value); } }
        private string m_SelectedText = "";

        public string SelectedText { get { return m_SelectedText; } set { SetProperty(ref m_SelectedText, value); } }
        private bool m_IsExpanded;
        public bool IsExpanded { get { return m_IsExpanded; } set { SetProperty(ref m_IsExpanded, value); } }

        private double m_VerticalPixelsShift;
        public double VerticalPixelsShift { get { return m_VerticalPixelsShift; } set { SetProperty(ref m_VerticalPixelsShift, value); } }

        private double m_HorizontalPixelsShift;
        public double HorizontalPixelsShift { get { return m_HorizontalPixelsShift; } set { SetProperty(ref m_HorizontalPixelsShift, value); } }

        private IVFSearchSupport m_SearchSupport = new SearchSupport();
        public IVFSearchSupport SearchSupport { get { return m_SearchSupport; } set { SetProperty(ref m_SearchSupport, value); } }

        public void SubsituteSelectionUsing(Func<string, string> ConversionMethod)
        {
            HelperToolkit.SubsituteSelectionUsing(this, ConversionMethod);
        }
    }
}
