namespace TelbeRen.ValiFrame.Base.VFParameter.Interfaces
{
    /// <summary>
    /// An editor whose text is the content of a file.
    /// </summary>
    public interface IVFFileEditor : IVFEditor
    {
    }
}
