using System;
using System.IO;
using TelbeRen.ValiFrame.Base;
using Xunit;

// The framework keeps its state in statics (settings root, product group, logger), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelbeRen.Tests
{
    /// <summary>
    /// Points the framework's data folder at a fresh temporary folder for one test.
    /// </summary>
    public sealed class TestSettings : IDisposable
    {
        private readonly string m_OldRoot = VFDirectories.Root;

        public TestSettings()
        {
            Root = Path.Combine(Path.GetTempPath(), "TelbeRenTests", Guid.NewGuid().ToString("N"));
            VFDirectories.Root = Root;
        }

        public string Root { get; }

        public string CommonSettingsFile(ProductGroupE group) => Path.Combine(Root, group.ToString(), "CommonSettings.xml");

        public void Dispose()
        {
            VFDirectories.Root = m_OldRoot;
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
        }
    }
}
