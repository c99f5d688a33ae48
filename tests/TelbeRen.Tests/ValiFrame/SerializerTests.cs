/*
 * Tests that the common settings file keeps a section written directly when another section is
 * later saved through a component's properties, and that those properties load the saved value
 * back.
 */
using System;
using TelbeRen.ValiFrame.Base;
using Xunit;

namespace TelbeRen.Tests.ValiFrame
{
    public class SerializerTests : IDisposable
    {
        private readonly TestSettings m_Settings = new TestSettings();

        public void Dispose() => m_Settings.Dispose();

        [Fact]
        public void SavingOneSectionWritesBackTheOthersAndLoadReadsItBack()
        {
            ProgramInformation.ProductGroup = ProductGroupE.K0;
            var serializer = VFXml2Serializer.Instance;
            serializer.LoadSettingsFileCommon();
            serializer.Write("Settings\\Other", "Count", "7");
            serializer.SaveSettingsFileCommon();

            // Reloaded before the second save, so the Other section now comes from the file on
            // disk.
            serializer.LoadSettingsFileCommon();
            var component = new VFComponentClass("Main");
            component.Properties.Add(new VFBoolean("UseFloatingLicense", true));
            component.Properties.Save("Settings\\Main");
            serializer.SaveSettingsFileCommon();

            serializer.LoadSettingsFileCommon();
            Assert.Equal("7", serializer.Read("Settings\\Other", "Count"));
            // The fresh property starts false, so reading true proves that the value came from the
            // file.
            var reloaded = new VFBoolean("UseFloatingLicense", false);
            // Cleared so that only the fresh property takes part in the load.
            component.Properties.Clear();
            component.Properties.Add(reloaded);
            component.Properties.Load("Settings\\Main");
            Assert.True(reloaded.Value);
        }
    }
}
