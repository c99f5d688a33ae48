// Stand-in for Prism (not served here): only what this project calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Prism.Events
{
    /// <summary>
    /// Keeps one instance per event type. The SynchronizationContext current when the aggregator is
    /// created is where ThreadOption.UIThread subscribers run.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> m_Events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext m_UIContext = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (m_Events)
            {
                if (!m_Events.TryGetValue(typeof(TEventType), out EventBase existing))
                {
                    existing = new TEventType { SynchronizationContext = m_UIContext };
                    m_Events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }
}
