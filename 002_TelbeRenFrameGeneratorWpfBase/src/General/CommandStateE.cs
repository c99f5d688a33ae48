namespace TelbeRen.FrameGeneratorWpfBase.General
{
    /// <summary>
    /// How an application command button is shown: hidden, shown but disabled, or usable.
    /// </summary>
    public enum CommandStateE
    {
        Invisible,
        Disabled,
        Enabled
    }
}
