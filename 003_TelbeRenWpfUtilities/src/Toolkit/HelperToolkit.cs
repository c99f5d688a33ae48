using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Interop;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using ComboBox = System.Windows.Controls.ComboBox;

namespace TelbeRen.WpfUtilities.Toolkit
{
    /// <summary>
    /// Small helpers shared by the controls: file dialogs, selection rewriting and popup handling.
    /// </summary>
    public static class HelperToolkit
    {
        /// <summary>
        /// Shows a WinForms file dialog starting in directory; returns the chosen file, or null
        /// when the dialog is cancelled.
        /// </summary>
        public static string GetFileName<TDialog>(string directory, string filter) where TDialog : FileDialog, new()
        {
            using (var dialog = new TDialog { InitialDirectory = directory, Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Shows an open file dialog that accepts several files; returns them, or null when the
        /// dialog is cancelled.
        /// </summary>
        public static string[] GetFileNameMultiselect(string directory, string filter)
        {
            using (var dialog = new OpenFileDialog { InitialDirectory = directory, Filter = filter, Multiselect = true })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : null;
            }
        }

        /// <summary>
        /// Replaces the editor's selected text (at SelectionStart) by its conversion and selects the
        /// converted text.
        /// </summary>
        public static void SubsituteSelectionUsing(IVFEditor editor, Func<string, string> conversion)
        {
            string selectedText = editor.SelectedText ?? string.Empty;
            string convertedText = conversion(selectedText);
            editor.Text = (editor.Text ?? string.Empty)
                .Remove(editor.SelectionStart, selectedText.Length)
                .Insert(editor.SelectionStart, convertedText);
            editor.SelectedText = convertedText;
        }

        /// <summary>
        /// Scrolls the combo box's drop-down list back to its left edge.
        /// </summary>
        public static void ResetHorizontalScrollBar(ComboBox comboBox)
        {
            if (comboBox.Template?.FindName("DropDownScrollViewer", comboBox) is ScrollViewer scrollViewer)
            {
                scrollViewer.ScrollToLeftEnd();
            }
        }

        /// <summary>
        /// The popups that are open now: each open popup has its own presentation source whose
        /// root's parent is the popup.
        /// </summary>
        public static IEnumerable<Popup> GetOpenPopups()
        {
            return PresentationSource.CurrentSources.OfType<HwndSource>()
                .Select(source => source.RootVisual)
                .OfType<FrameworkElement>()
                .Select(root => root.Parent)
                .OfType<Popup>()
                .Where(popup => popup.IsOpen)
                .ToList();
        }

        /// <summary>
        /// Rounds to the nearest whole number.
        /// </summary>
        public static int ToInt(this double value)
        {
            return (int)Math.Round(value);
        }
    }
}
