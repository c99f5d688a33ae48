namespace TelbeRen.ValiFrame.Base.Interfaces
{
    /// <summary>
    /// Elements shown side by side, each taking its relative share of the width.
    /// </summary>
    public interface IVFRow : IVFValueElement
    {
        void Add(IVFValueElement element, double relativeSize);
    }
}
