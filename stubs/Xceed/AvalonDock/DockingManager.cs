// Stand-in for AvalonDock (not served here): only what this project calls.
using System.Collections.Specialized;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock
{
    /// <summary>
    /// Shows the visible contents of its Layout as tabs, titled by Title. No docking, floating or
    /// dragging. The tabs are rebuilt when Layout is replaced or its Children change.
    /// </summary>
    public class DockingManager : ContentControl
    {
        private readonly TabControl tabs = new TabControl();
        private LayoutRoot layout;

        public DockingManager()
        {
            Content = tabs;
            Layout = new LayoutRoot();
        }

        public LayoutRoot Layout
        {
            get { return layout; }
            set
            {
                if (layout != null)
                    layout.Children.CollectionChanged -= OnChildrenChanged;
                layout = value ?? new LayoutRoot();
                layout.Children.CollectionChanged += OnChildrenChanged;
                RefreshTabs();
            }
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshTabs();
        }

        private void RefreshTabs()
        {
            // Detach the old contents first so they can be shown in the new tabs.
            foreach (TabItem old in tabs.Items)
                old.Content = null;
            tabs.Items.Clear();

            foreach (var item in layout.Descendents())
            {
                if (item.IsVisible)
                    tabs.Items.Add(new TabItem { Header = item.Title, Content = item.Content });
            }
            if (tabs.Items.Count > 0)
                tabs.SelectedIndex = 0;
        }
    }
}
