// Stand-in for Prism (not served here): only what this project calls.
using System;

namespace Prism.Events
{
    /// <summary>An event without payload. Derive from it to declare an event type.</summary>
    public class PubSubEvent : EventBase
    {
        public void Subscribe(Action action)
        {
            Subscribe(action, ThreadOption.PublisherThread, false);
        }

        /// <summary>Subscribers are always held strongly, so keepSubscriberReferenceAlive changes nothing here.</summary>
        public void Subscribe(Action action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            AddSubscriber(action, threadOption);
        }

        public void Unsubscribe(Action action)
        {
            RemoveSubscriber(action);
        }

        public void Publish()
        {
            PublishToSubscribers(action => ((Action)action)());
        }
    }
}
