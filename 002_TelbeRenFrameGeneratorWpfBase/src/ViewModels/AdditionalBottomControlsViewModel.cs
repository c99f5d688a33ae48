/*
 * Holds an injected IAdditionalBottomControls in a bindable property, so a view can bind to it and
 * is notified if the setter later replaces it.
 */
using TelbeRen.FrameGeneratorWpfBase.General;
using Prism.Mvvm;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels {
    public class AdditionalBottomControlsViewModel : BindableBase {
        IAdditionalBottomControls m_AdditionalControls;

        public AdditionalBottomControlsViewModel(IAdditionalBottomControls additionalControls) {
            AdditionalControls = additionalControls;
        }

        public IAdditionalBottomControls AdditionalControls {
            get => m_AdditionalControls;
            set => SetProperty(ref m_AdditionalControls, value);
        }
    }
}
