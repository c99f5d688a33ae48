// Stand-in for AvalonDock (not served here): only what this project calls.
namespace Xceed.Wpf.AvalonDock.Layout
{
    /// <summary>One piece of content in a layout: what is shown and how it is labelled.</summary>
    public abstract class LayoutContent
    {
        public string Title { get; set; }

        public string ContentId { get; set; }

        public object Content { get; set; }

        public bool CanFloat { get; set; } = true;

        public bool IsVisible { get; set; } = true;
    }

    public class LayoutAnchorable : LayoutContent
    {
    }

    public class LayoutDocument : LayoutContent
    {
    }
}
