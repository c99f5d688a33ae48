/*
 * Exercises the file editor against a real text file that the constructor writes into a "Scripts"
 * folder under the test settings root, so each test starts from content "original". The tests
 * cover loading by bare name, the single trailing asterisk that marks unsaved edits, saving
 * through the save command, and how load and write failures reach their exception callbacks while
 * the editor's state is kept. The settings object is disposed after each test.
 */
using System;
using System.IO;
using TelbeRen.WpfUtilities.WpfControls;
using Xunit;

namespace TelbeRen.Tests.WpfUtilities
{
    public class VFFileEditorTests : IDisposable
    {
        private readonly TestSettings m_Settings = new TestSettings();
        private readonly string m_Folder;

        public VFFileEditorTests()
        {
            // FullName gives an absolute path, so later assertions can compare it with full paths
            // built by Path.Combine.
            m_Folder = Directory.CreateDirectory(Path.Combine(m_Settings.Root, "Scripts")).FullName;
            File.WriteAllText(Path.Combine(m_Folder, "script.txt"), "original");
        }

        public void Dispose() => m_Settings.Dispose();

        [Fact]
        public void LoadsTheBareNameFromDefaultDirectoryMarksAnEditOnceAndSaveWritesItBack()
        {
            // Only the bare name is passed here, so the editor must find it under the default
            // directory m_Folder, and FileName shows just that name.
            var editor = new VFFileEditor("Script", "script.txt", m_Folder, "Text|*.txt", null);
            Assert.Equal("original", editor.Text);
            Assert.Equal("script.txt", editor.FileName);

            // Two edits in a row still yield one mark, "script.txt*" and not "script.txt**".
            editor.Text = "edited";
            editor.Text = "edited twice";
            Assert.Equal("script.txt*", editor.FileName);

            editor.SaveCommand.Command.Execute(null);

            Assert.Equal("edited twice", File.ReadAllText(Path.Combine(m_Folder, "script.txt")));
            Assert.Equal("script.txt", editor.FileName);
            Assert.False(editor.IsTextChanged);
        }

        [Fact]
        public void AMissingFileReachesLoadExceptionActionAndKeepsTheValue()
        {
            string path = Path.Combine(m_Folder, "script.txt");
            // This time the full path is given, which the test later expects Value to still hold.
            var editor = new VFFileEditor("Script", path, m_Folder, "Text|*.txt", null);
            Exception reported = null;
            editor.LoadExceptionAction = e => reported = e;

            // Loading fails, so Value stays at the earlier path and Text keeps the old content.
            editor.Value = Path.Combine(m_Folder, "missing.txt");

            Assert.IsType<FileNotFoundException>(reported);
            Assert.Equal(path, editor.Value);
            Assert.Equal("original", editor.Text);
        }

        [Fact]
        public void AFailedWriteReachesWriteExceptionActionAndKeepsTheEditMark()
        {
            var editor = new VFFileEditor("Script", Path.Combine(m_Folder, "script.txt"), m_Folder, "Text|*.txt", null);
            Exception reported = null;
            editor.WriteExceptionAction = e => reported = e;
            editor.Text = "edited";
            // Deleting the folder makes the save fail; DirectoryNotFoundException derives from
            // IOException, so the looser IsAssignableFrom check accepts it.
            Directory.Delete(m_Folder, true);

            editor.SaveCommand.Command.Execute(null);

            Assert.IsAssignableFrom<IOException>(reported);
            Assert.Equal("script.txt*", editor.FileName);
        }
    }
}
