/*
 * Tests the editor's command row and context menu, replacing the selection through a conversion,
 * and its search support over the editor's text.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.VFGroupContainer;
using TelbeRen.WpfUtilities.WpfControls;
using Xunit;

namespace TelbeRen.Tests.WpfUtilities
{
    public class VFEditorTests
    {
        [Fact]
        public void CommandsGoToTheRowWithFullWidthByDefaultAndToTheContextMenu()
        {
            var editor = new VFEditor();
            var format = new VFCommand("Format", null);
            var upper = new VFCommand("Upper case", null);

            editor.AddCommands(format);
            editor.AddContextMenuCommands(upper);

            // Each row element pairs a command with a width, and 100 is the width used when none
            // is passed.
            Assert.Equal((format, 100d), Assert.Single(((VFRow)editor.RowContent).Elements));
            Assert.Same(upper, Assert.Single(editor.ContextMenuCommands));
        }

        [Fact]
        public void SubsituteSelectionUsingReplacesTheSelectionByItsConversion()
        {
            // SelectionStart 4 with freq selected covers characters 4 to 7 of the text.
            var editor = new VFEditor { Text = "set freq 10", SelectionStart = 4, SelectedText = "freq" };

            editor.SubsituteSelectionUsing(selection => selection.ToUpperInvariant());

            Assert.Equal("set FREQ 10", editor.Text);
            // The converted text replaces the old selection and stays selected.
            Assert.Equal("FREQ", editor.SelectedText);
        }

        [Fact]
        public void SearchSupportFindsTheMatchesInTheText()
        {
            var editor = new VFEditor { Text = "set freq 10\nFREQ?" };
            var search = (SearchSupport)editor.SearchSupport;

            search.SearchString = "freq";

            Assert.Equal(2, search.ResultsCount);
            Assert.Equal(1, search.Next());
            // Case is ignored by default, so freq at 4 and FREQ at 12 both count, and the first
            // lies at 4.
            Assert.Equal(4, search.CursorPosition);
        }
    }
}
