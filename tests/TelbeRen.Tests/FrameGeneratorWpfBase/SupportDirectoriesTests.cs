/*
 * Tests that the Settings folder for the configured product group and standard is built under the
 * data root and created on disk.
 */
using System;
using System.IO;
using TelbeRen.FrameGeneratorWpfBase;
using TelbeRen.ValiFrame.Base;
using Xunit;

namespace TelbeRen.Tests.FrameGeneratorWpfBase
{
    public class SupportDirectoriesTests : IDisposable
    {
        private readonly TestSettings m_Settings = new TestSettings();

        public void Dispose() => m_Settings.Dispose();

        [Fact]
        public void SettingsMakesTheStandardsSettingsFolder()
        {
            ProgramInformation.Setup(new ProductConfiguration { ProductGroup = ProductGroupE.K1, Standard = "Std" });

            // The getter itself creates the folder, since the test makes none.
            string settings = SupportDirectories.Settings;

            Assert.Equal(Path.Combine(m_Settings.Root, "K1", "Settings", "Std"), settings);
            Assert.True(Directory.Exists(settings));
        }
    }
}
