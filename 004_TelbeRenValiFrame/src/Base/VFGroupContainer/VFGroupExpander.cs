using System.Collections.ObjectModel;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base.VFGroupContainer
{
    /// <summary>
    /// A group shown as an expander, or as a group box when IsGroupBox is set.
    /// </summary>
    public class VFGroupExpander : IVFGroupContainer
    {
        public VFGroupExpander(string name, bool isGroupBox = false)
        {
            Name = name;
            IsGroupBox = isGroupBox;
        }

        public string Name { get; }

        public bool IsGroupBox { get; }

        public ObservableCollection<IVFValueElement> Elements { get; } = new ObservableCollection<IVFValueElement>();
    }
}
