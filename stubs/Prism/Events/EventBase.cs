// Stand-in for Prism (not served here): only what this project calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Prism.Events
{
    /// <summary>
    /// Base of all events: keeps the subscribers (as strong references) and dispatches a publish
    /// to each one according to its ThreadOption.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<KeyValuePair<Delegate, ThreadOption>> m_Subscribers = new List<KeyValuePair<Delegate, ThreadOption>>();

        /// <summary>Where UIThread subscribers run; set by the EventAggregator that created the event.</summary>
        internal SynchronizationContext SynchronizationContext { get; set; }

        internal void AddSubscriber(Delegate action, ThreadOption threadOption)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            lock (m_Subscribers)
                m_Subscribers.Add(new KeyValuePair<Delegate, ThreadOption>(action, threadOption));
        }

        /// <summary>Removes the first subscription made with an equal delegate.</summary>
        internal void RemoveSubscriber(Delegate action)
        {
            lock (m_Subscribers)
            {
                int index = m_Subscribers.FindIndex(s => s.Key.Equals(action));
                if (index >= 0)
                    m_Subscribers.RemoveAt(index);
            }
        }

        /// <summary>Calls invoke for every subscriber, on the thread its ThreadOption asks for.</summary>
        internal void PublishToSubscribers(Action<Delegate> invoke)
        {
            KeyValuePair<Delegate, ThreadOption>[] subscribers;
            lock (m_Subscribers)
                subscribers = m_Subscribers.ToArray();

            foreach (var subscriber in subscribers)
            {
                Delegate action = subscriber.Key;
                switch (subscriber.Value)
                {
                    case ThreadOption.UIThread when SynchronizationContext != null:
                        SynchronizationContext.Post(_ => invoke(action), null);
                        break;
                    case ThreadOption.BackgroundThread:
                        ThreadPool.QueueUserWorkItem(_ => invoke(action));
                        break;
                    default:
                        invoke(action);
                        break;
                }
            }
        }
    }
}
