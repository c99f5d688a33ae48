/*
 * Tests the floating-license configurator as a user runs it. Its entry point is invoked with
 * command-line arguments while the console is captured, and the result is checked by reading each
 * product group's common settings file back through VFXml2Serializer. Each test instance gets its
 * own temporary data root from TestSettings, so the files start absent and are deleted afterwards.
 * Valid arguments must print nothing and change only the chosen group's file, while invalid ones
 * must print the usage and create no folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using TelbeRen.ValiFrame.Base;
using Xunit;

namespace TelbeRen.Tests
{
    public class ConfiguratorTests : IDisposable
    {
        private readonly TestSettings m_Settings = new TestSettings();

        public void Dispose() => m_Settings.Dispose();

        /// <summary>
        /// Runs the configurator's entry point as a user starts it and returns what it printed.
        /// </summary>
        private static string RunConfigurator(params string[] args)
        {
            var output = new StringWriter();
            TextWriter oldOut = Console.Out;
            Console.SetOut(output);
            try
            {
                // Main takes one string array, so the arguments are passed as the single element
                // of the parameter array.
                Assembly.Load("FloatingLicenseConfigurator").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restored in finally so that a throwing entry point does not leave later tests
                // writing into the captured writer.
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        private string ReadUseFloatingLicense(ProductGroupE group)
        {
            ProgramInformation.ProductGroup = group;
            // Reloaded on each read because the configurator rewrote the file after any earlier
            // load.
            VFXml2Serializer.Instance.LoadSettingsFileCommon();
            return VFXml2Serializer.Instance.Read("Settings\\Main", "UseFloatingLicense");
        }

        [Fact]
        public void EnableAndDisableWriteTheFlagOfTheChosenGroupAndKeepTheRestOfItsFile()
        {
            string k1File = m_Settings.CommonSettingsFile(ProductGroupE.K1);
            Directory.CreateDirectory(Path.GetDirectoryName(k1File));
            new XDocument(new XElement("CommonSettings",
                new XElement("Other", new XElement("Parameter", new XAttribute("Name", "Kept"), "42")))).Save(k1File);

            // Empty output is the success case, since a usage text here would mean the arguments
            // were refused.
            Assert.Equal(string.Empty, RunConfigurator("--k1", "--enable"));
            Assert.Equal("True", ReadUseFloatingLicense(ProductGroupE.K1));
            Assert.Equal("42", VFXml2Serializer.Instance.Read("Other", "Kept"));
            Assert.False(File.Exists(m_Settings.CommonSettingsFile(ProductGroupE.K0)));

            // The options come in reverse order here and must work the same, and switching K0 must
            // leave K1's flag as it was.
            RunConfigurator("--disable", "--k0");
            Assert.Equal("False", ReadUseFloatingLicense(ProductGroupE.K0));
            Assert.Equal("True", ReadUseFloatingLicense(ProductGroupE.K1));
        }

        [Theory]
        [InlineData()]
        [InlineData("--k1", "--enable", "--k1")]
        [InlineData("--enable", "--disable")]
        [InlineData("--k0", "--k1")]
        [InlineData("--k1", "--on")]
        public void WrongArgumentsPrintTheUsageAndChangeNoFile(params string[] args)
        {
            Assert.StartsWith("USAGE:", RunConfigurator(args));
            // TestSettings only names its root and never creates it, so the folder existing at all
            // would mean something was written.
            Assert.False(Directory.Exists(m_Settings.Root));
        }
    }
}
