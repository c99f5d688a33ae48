namespace TelbeRen.ValiFrame.Base.Interfaces
{
    /// <summary>
    /// Anything that can be shown as one element of a parameter view: a parameter, a command, an
    /// editor, a row or a container.
    /// </summary>
    public interface IVFValueElement
    {
    }
}
