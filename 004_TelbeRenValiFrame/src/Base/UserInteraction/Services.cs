namespace TelbeRen.ValiFrame.Base.UserInteraction
{
    /// <summary>
    /// Holds the user interaction the application registered; null until one is registered.
    /// </summary>
    public static class Services
    {
        public static IUserInteraction UserInteraction { get; private set; }

        public static void RegisterUserInteraction(IUserInteraction userInteraction)
        {
            UserInteraction = userInteraction;
        }
    }
}
