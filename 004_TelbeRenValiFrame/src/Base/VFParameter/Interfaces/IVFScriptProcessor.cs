namespace TelbeRen.ValiFrame.Base.VFParameter.Interfaces
{
    /// <summary>
    /// A file editor for a script whose file may be found through a name pattern.
    /// </summary>
    public interface IVFScriptProcessor : IVFFileEditor
    {
        string FileNamePattern { get; set; }
    }
}
