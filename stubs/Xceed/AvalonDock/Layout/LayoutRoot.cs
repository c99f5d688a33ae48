// Stand-in for AvalonDock (not served here): only what this project calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xceed.Wpf.AvalonDock.Layout
{
    /// <summary>A flat list of layout contents (no panes, no nesting).</summary>
    public class LayoutRoot
    {
        public ObservableCollection<LayoutContent> Children { get; } = new ObservableCollection<LayoutContent>();

        /// <summary>All contents of the layout, as a snapshot.</summary>
        public IEnumerable<LayoutContent> Descendents()
        {
            return Children.ToList();
        }
    }
}
