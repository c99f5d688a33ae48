using Prism.Events;
using TelbeRen.WpfUtilities.Events;
using TelbeRen.WpfUtilities.Services;

namespace TelbeRen.FrameGeneratorWpfBase
{
    /// <summary>
    /// Carries out the connection page's requests on the registered connection manager: a
    /// StartConnectionEvent connects and answers with ConnectionCompleteEvent (whether it
    /// succeeded), a DisconnectConnectionEvent disconnects.
    /// </summary>
    public class ConnectionController
    {
        public ConnectionController(IEventAggregator eventAggregator, IConnectionManager connectionManager)
        {
            eventAggregator.GetEvent<StartConnectionEvent>().Subscribe(() =>
                eventAggregator.GetEvent<ConnectionCompleteEvent>().Publish(connectionManager.Connect()));
            eventAggregator.GetEvent<DisconnectConnectionEvent>().Subscribe(() => connectionManager.Disconnect());
        }
    }
}
