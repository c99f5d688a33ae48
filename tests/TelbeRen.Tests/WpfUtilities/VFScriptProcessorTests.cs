/*
 * Tests VFScriptProcessor: StringValue storing and restoring value, folder and file-name pattern,
 * pattern resolution through the ExtractFileFromPattern callback, refusal of a folder that does
 * not exist, and its row of commands. The constructor writes two files with different content, so
 * Text shows which file was loaded.
 */
using System;
using System.IO;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.VFGroupContainer;
using TelbeRen.WpfUtilities.WpfControls;
using Xunit;

namespace TelbeRen.Tests.WpfUtilities
{
    public class VFScriptProcessorTests : IDisposable
    {
        private readonly TestSettings m_Settings = new TestSettings();
        private readonly string m_Folder;

        public VFScriptProcessorTests()
        {
            m_Folder = Directory.CreateDirectory(Path.Combine(m_Settings.Root, "Scripts")).FullName;
            File.WriteAllText(Path.Combine(m_Folder, "first.txt"), "first");
            File.WriteAllText(Path.Combine(m_Folder, "script_2.txt"), "second");
        }

        public void Dispose() => m_Settings.Dispose();

        /// <summary>
        /// Starts on "first.txt", a bare name resolved in m_Folder, so Text begins as "first".
        /// </summary>
        private VFScriptProcessor NewProcessor() => new VFScriptProcessor("Script", "first.txt", m_Folder, "Text|*.txt", null);

        [Fact]
        public void StoresValueFolderAndPatternAndReadsThemBack()
        {
            string path = Path.Combine(m_Folder, "script_2.txt");
            var stored = new VFScriptProcessor("Script", path, m_Folder, "Text|*.txt", null);
            stored.FileNamePattern = "script_*.txt";
            // The stored form joins value, default directory and pattern with "|", for example
            // ".../Scripts/script_2.txt|.../Scripts|script_*.txt".
            Assert.Equal(path + "|" + m_Folder + "|script_*.txt", stored.StringValue);

            // Starts with a different file and folder (the settings root), so every restored part
            // can only have come from the parsed string.
            var loaded = new VFScriptProcessor("Script", Path.Combine(m_Folder, "first.txt"), m_Settings.Root, "Text|*.txt", null);
            loaded.StringValue = stored.StringValue;

            Assert.Equal(path, loaded.Value);
            Assert.Equal("second", loaded.Text);
            Assert.Equal(m_Folder, loaded.DefaultDirectory);
            Assert.Equal("script_*.txt", loaded.FileNamePattern);
        }

        [Fact]
        public void APatternIsResolvedThroughExtractFileFromPattern()
        {
            var processor = NewProcessor();
            // Replacing "*" with "2" turns "script_*.txt" into script_2.txt in m_Folder, and the
            // processor then loads it, so Text becomes "second".
            processor.ExtractFileFromPattern = pattern => Path.Combine(m_Folder, pattern.Replace("*", "2"));

            processor.FileNamePattern = "script_*.txt";

            Assert.Equal(Path.Combine(m_Folder, "script_2.txt"), processor.Value);
            Assert.Equal("second", processor.Text);
        }

        [Fact]
        public void KeepsItsFolderWhenGivenOneThatDoesNotExist()
        {
            var processor = NewProcessor();

            // The missing folder is ignored and the old one kept, while an existing folder such as
            // the root is accepted.
            processor.UpdateDefaultDirectory(Path.Combine(m_Folder, "missing"));
            Assert.Equal(m_Folder, processor.DefaultDirectory);

            processor.UpdateDefaultDirectory(m_Settings.Root);
            Assert.Equal(m_Settings.Root, processor.DefaultDirectory);
        }

        [Fact]
        public void HoldsItsCommandsRow()
        {
            var processor = NewProcessor();
            var run = new VFCommand("Run", null);

            processor.AddCommands(run, 30);

            // The row holds exactly one element, the command paired with 30, with the int stored
            // as a double.
            Assert.Equal((run, 30d), Assert.Single(((VFRow)processor.RowContent).Elements));
        }
    }
}
