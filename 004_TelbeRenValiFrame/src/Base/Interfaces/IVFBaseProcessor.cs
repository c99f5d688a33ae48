namespace TelbeRen.ValiFrame.Base.Interfaces
{
    /// <summary>
    /// An element that processes its content into an output text.
    /// </summary>
    public interface IVFBaseProcessor
    {
        string ProcessedText { get; set; }
    }
}
