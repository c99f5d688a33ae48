using Prism.Mvvm;
using TelbeRen.ValiFrame.Logging;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels
{
    /// <summary>
    /// Base of the application's view models: change notification and the program's log.
    /// </summary>
    public abstract class FrameGeneratorViewModelBase : BindableBase
    {
        public VFLogger Log => VFLogger.Instance;
    }
}
