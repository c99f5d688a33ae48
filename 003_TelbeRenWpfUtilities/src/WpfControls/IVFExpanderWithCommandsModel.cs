/*
 * Declares a model for an expander: settable content as an IVFValueElement, plus a read-only row
 * of commands.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.Interfaces;
using VFGroupContainer = TelbeRen.ValiFrame.Base.VFGroupContainer;
using Prism.Commands;
using Prism.Mvvm;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public interface IVFExpanderWithCommandsModel
    {
        IVFValueElement Content { get; set; }
        VFGroupContainer.VFRow Commands { get; }
    }
}
