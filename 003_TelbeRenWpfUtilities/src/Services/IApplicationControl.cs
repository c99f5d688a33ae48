namespace TelbeRen.WpfUtilities.Services
{
    /// <summary>
    /// Interface that provides method needed for Tools Options
    /// </summary>
    public interface IApplicationControl
    {
        /// <summary>
        /// None of these members return a value, so callers get no success flag.
        /// </summary>
        void Load();
        void Save();
        void Reset();
        void Apply();
    }

}
