// Stand-in for AvalonDock (not served here): only what this project calls.
using System.ComponentModel;

namespace Xceed.Wpf.AvalonDock.Layout.Serialization
{
    /// <summary>
    /// Raised for each content read back: set Content to what it should show, or Cancel to drop it.
    /// </summary>
    public class LayoutSerializationCallbackEventArgs : CancelEventArgs
    {
        public LayoutSerializationCallbackEventArgs(LayoutContent model, object content)
        {
            Model = model;
            Content = content;
        }

        public LayoutContent Model { get; private set; }

        public object Content { get; set; }
    }
}
