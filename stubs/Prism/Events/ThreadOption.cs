// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Events
{
    /// <summary>Where a subscriber runs when the event is published.</summary>
    public enum ThreadOption
    {
        /// <summary>Synchronously on the publishing thread, before Publish returns.</summary>
        PublisherThread,
        /// <summary>Posted to the SynchronizationContext the EventAggregator was created on (synchronously when it had none).</summary>
        UIThread,
        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread
    }
}
