/*
 * Holds process-wide static facts about the running program. Setup copies them from a
 * ProductConfiguration; after that, Name, Standard, Version and ReleaseDate change only through
 * another Setup call. ProductGroup and ProgramType stay publicly settable, and Setup leaves
 * ProgramType as it is.
 */
using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// What the running program is; the settings location depends on the product group.
    /// </summary>
    public static class ProgramInformation
    {
        public static ProductGroupE ProductGroup { get; set; }

        public static ProgramTypeE ProgramType { get; set; }

        public static string Name { get; private set; }

        public static string Standard { get; private set; }

        public static string StandardLabelShort { get; private set; }

        /// <summary>
        /// Starts as a version built from an empty string, so Version is not null before Setup
        /// runs.
        /// </summary>
        public static VFVersion Version { get; private set; } = new VFVersion(string.Empty);

        public static DateTime ReleaseDate { get; private set; }

        public static void Setup(ProductConfiguration configuration)
        {
            ProductGroup = configuration.ProductGroup;
            Name = configuration.Name;
            Standard = configuration.Standard;
            StandardLabelShort = configuration.StandardLabelShort;
            Version = new VFVersion(configuration.Version);
            ReleaseDate = configuration.ReleaseDate;
        }
    }
}
