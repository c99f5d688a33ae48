namespace TelbeRen.FrameGeneratorWpfBase.General
{
    /// <summary>
    /// What the derived application shows in the bottom bar, next to the progress bar.
    /// </summary>
    public interface IAdditionalBottomControls
    {
        /// <summary>
        /// A control, or a view model that a data template shows.
        /// </summary>
        object Controls { get; }
    }
}
