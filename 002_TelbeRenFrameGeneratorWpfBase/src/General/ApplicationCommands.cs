/*
 * Stores the five application command states as bindable properties. Each setter goes through
 * SetProperty, which raises PropertyChanged only when the value actually differs, so a page can
 * set the same state repeatedly without causing extra notifications.
 */
using Prism.Mvvm;

namespace TelbeRen.FrameGeneratorWpfBase.General
{
    /// <summary>
    /// Holds the command states and raises PropertyChanged on each change, so buttons bound to
    /// them follow the page shown.
    /// </summary>
    public class ApplicationCommands : BindableBase, IApplicationCommands
    {
        /// <summary>
        /// Unset fields hold Invisible, the enum's first member, so every button starts hidden
        /// until a page sets its state.
        /// </summary>
        private CommandStateE m_ApplyCommandState;
        private CommandStateE m_LoadCommandState;
        private CommandStateE m_SaveCommandState;
        private CommandStateE m_ResetCommandState;
        private CommandStateE m_AbortCommandState;

        public CommandStateE ApplyCommandState
        {
            get => m_ApplyCommandState;
            // Setting the current state again leaves bindings untouched, because SetProperty
            // compares before it assigns.
            set => SetProperty(ref m_ApplyCommandState, value);
        }

        public CommandStateE LoadCommandState
        {
            get => m_LoadCommandState;
            set => SetProperty(ref m_LoadCommandState, value);
        }

        public CommandStateE SaveCommandState
        {
            get => m_SaveCommandState;
            set => SetProperty(ref m_SaveCommandState, value);
        }

        public CommandStateE ResetCommandState
        {
            get => m_ResetCommandState;
            set => SetProperty(ref m_ResetCommandState, value);
        }

        public CommandStateE AbortCommandState
        {
            get => m_AbortCommandState;
            set => SetProperty(ref m_AbortCommandState, value);
        }
    }
}
