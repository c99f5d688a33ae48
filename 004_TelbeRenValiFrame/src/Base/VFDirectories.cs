using System;
using System.IO;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// The folders of the framework, all below Root and the current product group.
    /// </summary>
    public static class VFDirectories
    {
        /// <summary>
        /// The machine-wide data folder of the framework.
        /// </summary>
        public static string Root { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TelbeRen");

        public static string ProductGroup => Path.Combine(Root, ProgramInformation.ProductGroup.ToString());

        public static string CommonSettingsFile => Path.Combine(ProductGroup, "CommonSettings.xml");

        public static string Exception => Path.Combine(ProductGroup, "Exception");

        public static string Log => Path.Combine(ProductGroup, "Log");

        public static string Settings(string standard) => Path.Combine(ProductGroup, "Settings", standard ?? string.Empty);

        public static string Pattern(string standard) => Path.Combine(ProductGroup, "Pattern", standard ?? string.Empty);

        /// <summary>
        /// Where the program and its shipped files (such as the changelog) are installed.
        /// </summary>
        public static string ProgramFiles(string standard) => AppDomain.CurrentDomain.BaseDirectory;
    }
}
