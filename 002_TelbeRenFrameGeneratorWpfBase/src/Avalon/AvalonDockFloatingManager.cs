using Xceed.Wpf.AvalonDock;

namespace TelbeRen.FrameGeneratorWpfBase.Avalon
{
    /// <summary>
    /// Lets floating panes of a docking manager be detached from the main window.
    /// </summary>
    public static class AvalonDockFloatingManager
    {
        /// <summary>
        /// The docking host used here shows every pane as a tab and opens no floating windows, so
        /// there is nothing to detach.
        /// </summary>
        public static void AddDetachingProperty(DockingManager dockingManager)
        {
        }
    }
}
