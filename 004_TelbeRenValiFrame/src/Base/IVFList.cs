using System.Collections;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A parameter whose value is chosen from a list.
    /// </summary>
    public interface IVFList
    {
        IEnumerable Values { get; }

        object SelectedValue { get; set; }
    }
}
