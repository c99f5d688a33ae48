using System;
using System.Collections.Generic;

namespace TelbeRen.FrameGeneratorWpfBase.Avalon.Events
{
    /// <summary>
    /// An event with one instance per payload type whose subscribers all run, in order, before
    /// Publish returns, so a publisher can read back what they wrote into the payload.
    /// </summary>
    public class SynchronousEvent<T>
    {
        private readonly List<Action<T>> m_Subscribers = new List<Action<T>>();

        protected SynchronousEvent()
        {
        }

        public static SynchronousEvent<T> Instance { get; } = new SynchronousEvent<T>();

        public void Subscribe(Action<T> handler)
        {
            lock (m_Subscribers)
            {
                m_Subscribers.Add(handler);
            }
        }

        public void Publish(T payload)
        {
            Action<T>[] subscribers;
            lock (m_Subscribers)
            {
                subscribers = m_Subscribers.ToArray();
            }
            foreach (var subscriber in subscribers)
            {
                subscriber(payload);
            }
        }
    }
}
