using System;

namespace TelbeRen.FrameGeneratorWpfBase.General.MessageBox
{
    /// <summary>
    /// Lets open message strips veto actions; the action registered for a strip's vetoed action
    /// runs once that strip is confirmed.
    /// </summary>
    public interface IMessageStripAggregator
    {
        /// <summary>
        /// Replaces any handler registered before for the same action.
        /// </summary>
        void RegisterAction(MessageStripAction action, Action handler);

        /// <summary>
        /// False while an open strip vetoes the action.
        /// </summary>
        bool CheckCanContinue(MessageStripAction action);
    }
}
