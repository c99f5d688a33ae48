using System;
using Prism.Commands;

namespace TelbeRen.FrameGeneratorWpfBase.General.MessageBox
{
    /// <summary>
    /// One open message strip: its text, the action it vetoes and the command that confirms it.
    /// </summary>
    public class MessageStrip
    {
        public MessageStrip(string message, MessageStripAction vetoedAction, Action<MessageStrip> confirm)
        {
            Message = message;
            VetoedAction = vetoedAction;
            ConfirmCommand = new DelegateCommand(() => confirm(this));
        }

        public string Message { get; }

        public MessageStripAction VetoedAction { get; }

        public DelegateCommand ConfirmCommand { get; }
    }
}
