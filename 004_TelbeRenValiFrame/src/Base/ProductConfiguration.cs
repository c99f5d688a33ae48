using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// What a derived application tells about itself, e.g. read from its JSON file; copied by
    /// ProgramInformation.Setup.
    /// </summary>
    public class ProductConfiguration
    {
        public ProductGroupE ProductGroup { get; set; }
        public string Name { get; set; }
        public string Standard { get; set; }
        public string StandardLabelShort { get; set; }
        public string Version { get; set; }
        public DateTime ReleaseDate { get; set; }
    }
}
