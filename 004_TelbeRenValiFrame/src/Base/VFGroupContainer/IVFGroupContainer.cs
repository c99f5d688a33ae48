using System.Collections.ObjectModel;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base.VFGroupContainer
{
    /// <summary>
    /// Elements shown one below the other under a name.
    /// </summary>
    public interface IVFGroupContainer : IVFValueElement
    {
        string Name { get; }

        ObservableCollection<IVFValueElement> Elements { get; }
    }
}
