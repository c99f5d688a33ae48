/*
 * Tests the application base's connection page and bottom bar view models as resolved from a Unity
 * container in which the framework services are registered as singletons. A counting connection
 * manager stands in for the connection, so the test can see how often the page's commands reach
 * it. The command states on the shared IApplicationCommands show what the page did on being
 * navigated to and from. The bottom bar test listens on the shared event aggregator.
 */
using System;
using Prism.Events;
using Prism.Regions;
using Prism.Unity;
using TelbeRen.FrameGeneratorWpfBase;
using TelbeRen.FrameGeneratorWpfBase.Events;
using TelbeRen.FrameGeneratorWpfBase.General;
using TelbeRen.FrameGeneratorWpfBase.ViewModels;
using TelbeRen.WpfUtilities.Services;
using Xunit;

namespace TelbeRen.Tests.FrameGeneratorWpfBase
{
    /// <summary>
    /// The application base's view models, registered and started as ApplicationBase and a derived
    /// application do.
    /// </summary>
    public class ApplicationJobTests
    {
        private class CountingConnectionManager : ConnectionManager
        {
            public int Connects;
            public int Disconnects;

            /// <summary>
            /// The increment runs first, so each call counts once and, counting up from zero,
            /// returns true as a successful result.
            /// </summary>
            public override bool Connect(bool initOnConnect = false) => ++Connects > 0;

            public override bool Disconnect() => ++Disconnects > 0;

            public override TimeSpan GetTimeout() => TimeSpan.Zero;

            public override void CheckLicense()
            {
            }
        }

        private class Sequencer : ISequencerControl
        {
        }

        private static UnityContainerExtension CreateContainer()
        {
            var container = new UnityContainerExtension();
            container.RegisterSingleton<IEventAggregator, EventAggregator>();
            container.RegisterSingleton<IRegionManager, RegionManager>();
            container.RegisterSingleton<IApplicationCommands, ApplicationCommands>();
            container.RegisterSingleton<ConnectionController>();
            // As a singleton, the page and the test resolve the same counting instance, so the
            // counts seen below are the page's calls.
            container.RegisterSingleton<IConnectionManager, CountingConnectionManager>();
            container.RegisterSingleton<ISequencerControl, Sequencer>();
            return container;
        }

        [Fact]
        public void TheConnectionPageConnectsAndDisconnectsThroughTheRegisteredConnectionManager()
        {
            var container = CreateContainer();
            // Creates the singleton controller before the page. The returned instance is not used
            // further.
            container.Resolve<ConnectionController>();
            var page = container.Resolve<ConnectionSetupViewModel>();
            var manager = (CountingConnectionManager)container.Resolve<IConnectionManager>();
            var commands = container.Resolve<IApplicationCommands>();

            // A null navigation context is passed, so the page must not need one here.
            page.OnNavigatedTo(null);
            Assert.Equal(CommandStateE.Invisible, commands.ApplyCommandState);

            page.ConnectCommand.Execute();
            Assert.Equal(1, manager.Connects);
            // While connected the settings must be locked, and disconnecting must unlock them
            // again.
            Assert.False(page.CanModifyConnectionSettings);

            page.DisconnectCommand.Execute();
            Assert.Equal(1, manager.Disconnects);
            Assert.True(page.CanModifyConnectionSettings);

            page.OnNavigatedFrom(null);
            Assert.Equal(CommandStateE.Disabled, commands.ApplyCommandState);
            Assert.Equal(CommandStateE.Invisible, commands.AbortCommandState);
        }

        [Fact]
        public void TheBottomBarCollapsesAndExpandsTheLogThroughItsEvent()
        {
            var container = CreateContainer();
            // Stays null until the event is raised, so the asserts tell a missing publish apart
            // from a published false.
            bool? shown = null;
            container.Resolve<IEventAggregator>().GetEvent<CollapseExpandLogEvent>().Subscribe(expanded => shown = expanded);

            var bottomBar = container.Resolve<BottomBarViewModel>();
            // The command parameter is expected as the event payload, first false and then true.
            bottomBar.CollapseExpandCommand.Execute(false);
            Assert.False(shown);
            bottomBar.CollapseExpandCommand.Execute(true);
            Assert.True(shown);
        }
    }
}
