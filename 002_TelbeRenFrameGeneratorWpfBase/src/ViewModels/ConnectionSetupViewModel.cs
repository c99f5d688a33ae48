/*
 * Runs a connection-setup page shown through region navigation. When the page loads, it navigates
 * a nested region to the dynamic connection view and enables the page only if that navigation
 * succeeds. Connect and disconnect requests are sent as aggregator events. Any
 * ConnectionCompleteEvent locks the connection settings, and a disconnect unlocks them. While the
 * page is shown, all five shared application commands are hidden; on leaving, four become disabled
 * and abort stays hidden.
 */
using System;
using TelbeRen.FrameGeneratorWpfBase.General;
using TelbeRen.ValiFrame.Base;
using TelbeRen.WpfUtilities.Events;
using TelbeRen.WpfUtilities.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels {
    public class ConnectionSetupViewModel : FrameGeneratorViewModelBase, IRegionMemberLifetime, INavigationAware {
        private readonly IEventAggregator _eventAggregator;

        private readonly IRegionManager _regionManager;

        private readonly IApplicationCommands _applicationCommands;

        /// <summary>
        /// Returning true keeps this instance in the region after navigating away, so its flags and
        /// its event subscription persist.
        /// </summary>
        public bool KeepAlive
        {
            get { return true; }
        }
        public void OnNavigatedTo(NavigationContext navigationContext) {
            _applicationCommands.ApplyCommandState = CommandStateE.Invisible;
            _applicationCommands.LoadCommandState = CommandStateE.Invisible;
            _applicationCommands.SaveCommandState = CommandStateE.Invisible;
            _applicationCommands.ResetCommandState = CommandStateE.Invisible;
            _applicationCommands.AbortCommandState = CommandStateE.Invisible;
        }

        /// <summary>
        /// Returning true lets Prism reuse this existing instance for every navigation request to
        /// this view instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext) {
            _applicationCommands.ApplyCommandState = CommandStateE.Disabled;
            _applicationCommands.LoadCommandState = CommandStateE.Disabled;
            _applicationCommands.SaveCommandState = CommandStateE.Disabled;
            _applicationCommands.ResetCommandState = CommandStateE.Disabled;
            _applicationCommands.AbortCommandState = CommandStateE.Invisible;
        }

        private bool m_CanModifyConnectionSettings;
        public bool CanModifyConnectionSettings {
            get { return m_CanModifyConnectionSettings; }
            set { SetProperty(ref m_CanModifyConnectionSettings, value); }
        }

        private bool m_IsPageEnabled;
        public bool IsPageEnabled {
            get { return m_IsPageEnabled; }
            set { SetProperty(ref m_IsPageEnabled, value); }
        }

        DelegateCommand m_LoadedCommand;
        public DelegateCommand LoadedCommand {
            get {
                return m_LoadedCommand != null ? m_LoadedCommand
                    : m_LoadedCommand = new DelegateCommand(ExecuteLoadedCommand);
            }
        }

        private void ExecuteLoadedCommand() {
            // When StandardLabelShort is null, no navigation happens and IsPageEnabled keeps its
            // default of false.
            if(ProgramInformation.StandardLabelShort != null) {
                _regionManager.RequestNavigate("DynamicConnectionRegion", "DynamicConnectionView", OnNavigationAttemptCompleted);
            }
        }

        private void OnNavigationAttemptCompleted(NavigationResult result) {
            // Result is a nullable bool, so a null result is treated as a failure, the same as
            // false.
            if(result.Result==true) {
                IsPageEnabled = true;
            } else {
                Log.Critical("Could not complete application initialization. Please contact support!");
                Log.Internal(result.Error);
                IsPageEnabled = false;
            }

        }


        DelegateCommand m_ConnectCommand;
        public DelegateCommand ConnectCommand {
            get {
                return m_ConnectCommand != null ? m_ConnectCommand
                    : m_ConnectCommand = new DelegateCommand(ExecuteConnectCommand);
            }
        }
        private void ExecuteConnectCommand() {
            _eventAggregator.GetEvent<StartConnectionEvent>().Publish();
        }


        DelegateCommand m_DisconnectCommand;
        public DelegateCommand DisconnectCommand {
            get {
                return m_DisconnectCommand != null ? m_DisconnectCommand
                    : m_DisconnectCommand = new DelegateCommand(ExecuteDisconnectCommand);
            }
        }
        private void ExecuteDisconnectCommand() {
            _eventAggregator.GetEvent<DisconnectConnectionEvent>().Publish();
            // Settings are unlocked right after publishing, without waiting for any confirmation
            // that the disconnect finished.
            CanModifyConnectionSettings = true;
        }


        public ConnectionSetupViewModel(IEventAggregator ea, IRegionManager rm, IApplicationCommands ac) {
            _eventAggregator = ea;
            _regionManager = rm;
            _applicationCommands = ac;
            // The settings start out editable, before any connection is made.
            CanModifyConnectionSettings = true;


            // The handler ignores its payload, so the settings are locked whether succeeded is
            // true or false.
            _eventAggregator.GetEvent<ConnectionCompleteEvent>().Subscribe(succeeded => {
                CanModifyConnectionSettings = false;
            });
        }
    }
}
