// Stand-in for Prism (not served here): only what this project calls.
using System;

namespace Prism.Events
{
    /// <summary>An event carrying a payload of type TPayload. Derive from it to declare an event type.</summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, ThreadOption.PublisherThread, false);
        }

        /// <summary>Subscribers are always held strongly, so keepSubscriberReferenceAlive changes nothing here.</summary>
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            AddSubscriber(action, threadOption);
        }

        public void Unsubscribe(Action<TPayload> action)
        {
            RemoveSubscriber(action);
        }

        public void Publish(TPayload payload)
        {
            PublishToSubscribers(action => ((Action<TPayload>)action)(payload));
        }
    }
}
