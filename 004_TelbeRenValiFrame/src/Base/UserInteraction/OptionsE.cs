namespace TelbeRen.ValiFrame.Base.UserInteraction
{
    /// <summary>
    /// The buttons a message offers.
    /// </summary>
    public enum OptionsE
    {
        Ok
    }
}
