using Prism.Events;

namespace TelbeRen.WpfUtilities.Events
{
    /// <summary>
    /// The user asks to connect to the instruments.
    /// </summary>
    public class StartConnectionEvent : PubSubEvent
    {
    }
}
