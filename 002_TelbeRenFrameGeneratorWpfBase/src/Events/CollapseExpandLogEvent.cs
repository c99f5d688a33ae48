using Prism.Events;

namespace TelbeRen.FrameGeneratorWpfBase.Events
{
    /// <summary>
    /// Carries the state of the bottom bar's collapse/expand toggle, which decides whether the log
    /// is shown; null is possible, as the toggle's IsChecked is passed on as it is.
    /// </summary>
    public class CollapseExpandLogEvent : PubSubEvent<bool?>
    {
    }
}
