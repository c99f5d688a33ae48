using Prism.Events;

namespace TelbeRen.WpfUtilities.Events
{
    /// <summary>
    /// A connection attempt has ended; the payload says whether it succeeded.
    /// </summary>
    public class ConnectionCompleteEvent : PubSubEvent<bool>
    {
    }
}
