namespace TelbeRen.ValiFrame.Base.UserInteraction
{
    /// <summary>
    /// How the framework tells the user something; the application registers one through Services.
    /// </summary>
    public interface IUserInteraction
    {
        void ShowMessage(string message, string title);

        void ShowMessage(string message, string title, OptionsE options, IconE icon);
    }
}
