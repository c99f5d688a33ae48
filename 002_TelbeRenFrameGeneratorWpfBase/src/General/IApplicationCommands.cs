namespace TelbeRen.FrameGeneratorWpfBase.General
{
    /// <summary>
    /// The states of the application-wide apply, load, save, reset and abort commands; the page
    /// shown sets them.
    /// </summary>
    public interface IApplicationCommands
    {
        CommandStateE ApplyCommandState { get; set; }

        CommandStateE LoadCommandState { get; set; }

        CommandStateE SaveCommandState { get; set; }

        CommandStateE ResetCommandState { get; set; }

        CommandStateE AbortCommandState { get; set; }
    }
}
