namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A parameter shown as a grid whose columns follow its rules.
    /// </summary>
    public interface IVFDataGrid
    {
    }
}
