namespace TelbeRen.FrameGeneratorWpfBase.Avalon.Interfaces
{
    /// <summary>
    /// The view model of a docking view: finds the pane view model that a saved layout names.
    /// </summary>
    public interface ILayoutViewModelParent
    {
        /// <summary>
        /// Null when no pane has that ID.
        /// </summary>
        ILayoutContentViewModel ContentViewModelFromID(string id);
    }
}
