using System.Collections.ObjectModel;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base.VFGroupContainer
{
    public class VFRow : IVFRow
    {
        /// <summary>
        /// The elements with their relative widths, in the order they are shown (read by RowGrid
        /// through its CollectionName).
        /// </summary>
        public ObservableCollection<(IVFValueElement, double)> Elements { get; } = new ObservableCollection<(IVFValueElement, double)>();

        public void Add(IVFValueElement element, double relativeSize)
        {
            Elements.Add((element, relativeSize));
        }
    }
}
