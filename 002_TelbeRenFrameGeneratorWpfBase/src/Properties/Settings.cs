using System.Configuration;

namespace TelbeRen.FrameGeneratorWpfBase.Properties
{
    /// <summary>
    /// The application's user settings; saved when the application exits.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());
    }
}
