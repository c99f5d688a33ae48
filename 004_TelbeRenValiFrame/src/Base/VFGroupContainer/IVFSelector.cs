using System.Collections.Generic;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base.VFGroupContainer
{
    /// <summary>
    /// Shows one of several elements, chosen by its key.
    /// </summary>
    public interface IVFSelector : IVFValueElement
    {
        IEnumerable<string> Keys { get; }

        string SelectedKey { get; set; }

        IVFValueElement SelectedElement { get; }
    }
}
