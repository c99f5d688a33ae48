using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Prism.Mvvm;
using TelbeRen.FrameGeneratorWpfBase.General.MessageBox;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels
{
    /// <summary>
    /// The open message strips. A strip vetoes its action while it is open; confirming it removes
    /// it and runs the handler registered for that action.
    /// </summary>
    public class MessageBoxesViewModel : BindableBase, IMessageStripAggregator
    {
        private readonly Dictionary<MessageStripAction, Action> m_Actions = new Dictionary<MessageStripAction, Action>();

        public ObservableCollection<MessageStrip> Strips { get; } = new ObservableCollection<MessageStrip>();

        public void RegisterAction(MessageStripAction action, Action handler)
        {
            m_Actions[action] = handler;
        }

        public bool CheckCanContinue(MessageStripAction action)
        {
            return !Strips.Any(strip => strip.VetoedAction == action);
        }

        /// <summary>
        /// Opens a strip that vetoes vetoedAction until it is confirmed.
        /// </summary>
        public MessageStrip ShowStrip(string message, MessageStripAction vetoedAction)
        {
            var strip = new MessageStrip(message, vetoedAction, Confirm);
            Strips.Add(strip);
            return strip;
        }

        /// <summary>
        /// A strip confirmed again after its removal does nothing.
        /// </summary>
        private void Confirm(MessageStrip strip)
        {
            if (!Strips.Remove(strip))
            {
                return;
            }
            if (m_Actions.TryGetValue(strip.VetoedAction, out Action handler))
            {
                handler?.Invoke();
            }
        }
    }
}
