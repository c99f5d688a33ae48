using Prism.Events;

namespace TelbeRen.WpfUtilities.Events
{
    /// <summary>
    /// The start-up work is done and the splash screen closes.
    /// </summary>
    public class CloseSplashEvent : PubSubEvent
    {
    }
}
