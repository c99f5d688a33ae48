/*
 * Tests the feature manager's license summary and dialog decision for the K0 product group, with
 * floating licenses switched on and off in the common settings file. It also tests the crash
 * archive written by the information collector. A recording user interaction is registered for
 * each test, so messages meant for the user can be checked instead of shown. It is unregistered
 * before the temporary data root is removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.UserInteraction;
using Xunit;

namespace TelbeRen.Tests.ValiFrame
{
    public class LicenseTests : IDisposable
    {
        private readonly TestSettings m_Settings = new TestSettings();
        private readonly RecordingUserInteraction m_UserInteraction = new RecordingUserInteraction();

        public LicenseTests()
        {
            ProgramInformation.ProductGroup = ProductGroupE.K0;
            Services.RegisterUserInteraction(m_UserInteraction);
        }

        public void Dispose()
        {
            Services.RegisterUserInteraction(null);
            m_Settings.Dispose();
        }

        /// <summary>
        /// Writes the setting as the configurator does.
        /// </summary>
        private static void WriteUseFloatingLicense(bool enabled)
        {
            // Loading first keeps what the file already holds, so only the Main section changes
            // before the whole file is saved.
            VFXml2Serializer.Instance.LoadSettingsFileCommon();
            var settings = new VFComponentClass("Main");
            settings.Properties.Add(new VFBoolean("UseFloatingLicense", enabled));
            settings.Properties.Save("Settings\\Main");
            VFXml2Serializer.Instance.SaveSettingsFileCommon();
        }

        [Fact]
        public void WithFloatingLicensesEnabledTheServerRefusesAndTheUserIsTold()
        {
            WriteUseFloatingLicense(true);

            string summary = string.Join("\n", VFFeatureManager.Instance.GetSummary());
            Assert.Contains("Floating licenses: enabled", summary);
            Assert.Contains("refused", summary);

            Assert.False(VFFeatureManager.Instance.ShowLicenseSelectionDialogIfNecessary());
            // Assert.Single fails on zero or on several messages. The title|icon form shows that
            // the four-argument overload was used, with the Error icon.
            string message = Assert.Single(m_UserInteraction.Messages);
            Assert.Equal("License|Error", message);
        }

        [Fact]
        public void WithFloatingLicensesDisabledNoLicenseIsFound()
        {
            WriteUseFloatingLicense(false);

            string summary = string.Join("\n", VFFeatureManager.Instance.GetSummary());
            Assert.Contains("Floating licenses: disabled", summary);
            Assert.Contains("No license found", summary);
            Assert.False(VFFeatureManager.Instance.ShowLicenseSelectionDialogIfNecessary());
        }

        [Fact]
        public void CrashArchiveHoldsTheExceptionAndReplacesAnOlderOne()
        {
            string oldFolder = Path.Combine(m_Settings.Root, "Old");
            string zipFileName = Path.Combine(m_Settings.Root, "Crash.zip");
            Directory.CreateDirectory(oldFolder);
            File.WriteAllText(Path.Combine(oldFolder, "Old.txt"), "old");
            // An archive that already holds Old.txt sits at the target name before the collector
            // runs.
            ZipFile.CreateFromDirectory(oldFolder, zipFileName);

            new VFInformationCollector().SaveInformationToFiles(VFDirectories.Exception, new InvalidOperationException("Boom"), zipFileName);

            string extracted = Path.Combine(m_Settings.Root, "Extracted");
            ZipFile.ExtractToDirectory(zipFileName, extracted);
            // Old.txt missing from the extracted files shows that the archive was replaced rather
            // than added to.
            Assert.False(File.Exists(Path.Combine(extracted, "Old.txt")));
            // At least one extracted file must hold the exception's type and message as text.
            Assert.Contains(Directory.GetFiles(extracted), f => File.ReadAllText(f).Contains("InvalidOperationException: Boom"));
        }

        /// <summary>
        /// Records each message as "title|icon".
        /// </summary>
        private class RecordingUserInteraction : IUserInteraction
        {
            public List<string> Messages { get; } = new List<string>();

            public void ShowMessage(string message, string title)
            {
                // The short overload records the title alone, so its entries never match a
                // title|icon string.
                Messages.Add(title);
            }

            public void ShowMessage(string message, string title, OptionsE options, IconE icon)
            {
                Messages.Add(title + "|" + icon);
            }
        }
    }
}
