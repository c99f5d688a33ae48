namespace TelbeRen.ValiFrame.Base.Interfaces
{
    public interface IVFSearchSupport
    {
        /// <summary>
        /// The text that is searched.
        /// </summary>
        string WholeText { get; set; }
    }
}
