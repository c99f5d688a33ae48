using Prism.Events;

namespace TelbeRen.WpfUtilities.Events
{
    /// <summary>
    /// The user asks to disconnect from the instruments.
    /// </summary>
    public class DisconnectConnectionEvent : PubSubEvent
    {
    }
}
