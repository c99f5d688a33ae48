namespace TelbeRen.FrameGeneratorWpfBase.Avalon.Interfaces
{
    /// <summary>
    /// The view model of one pane of a docking layout.
    /// </summary>
    public interface ILayoutContentViewModel
    {
        bool IsVisible { get; set; }
    }
}
