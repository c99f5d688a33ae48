namespace TelbeRen.ValiFrame.Base.UserInteraction
{
    /// <summary>
    /// The icon a message shows.
    /// </summary>
    public enum IconE
    {
        Information,
        Warning,
        Error
    }
}
