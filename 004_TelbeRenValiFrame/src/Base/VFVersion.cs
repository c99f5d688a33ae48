/*
 * Wraps a version text as given, without parsing or checking it.
 */
namespace TelbeRen.ValiFrame.Base
{
    public class VFVersion
    {
        public VFVersion(string versionString)
        {
            VersionString = versionString;
        }

        public string VersionString { get; }
    }
}
