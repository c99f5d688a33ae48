// Stand-in for the floating-license server, which is not available here: it always refuses.
namespace FloatingLicensing
{
    /// <summary>
    /// Answers license requests. This stand-in opens no connection and grants nothing.
    /// </summary>
    public class FloatingLicenseServer
    {
        /// <summary>
        /// Always returns false; reason tells why.
        /// </summary>
        public bool RequestLicense(string feature, out string reason)
        {
            reason = "the floating license server is not available, so no license for '" + feature + "' was granted.";
            return false;
        }
    }
}
