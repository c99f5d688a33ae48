/*
 * Tests that a shown message strip blocks its registered action until the strip is confirmed,
 * after which the strip is gone and the action has run exactly once.
 */
using TelbeRen.FrameGeneratorWpfBase.General.MessageBox;
using TelbeRen.FrameGeneratorWpfBase.ViewModels;
using Xunit;

namespace TelbeRen.Tests.FrameGeneratorWpfBase
{
    public class MessageBoxesViewModelTests
    {
        [Fact]
        public void AnOpenStripVetoesItsActionUntilConfirmedAndThenTheActionRunsOnce()
        {
            var messageBoxes = new MessageBoxesViewModel();
            int closeCount = 0;
            messageBoxes.RegisterAction(MessageStripAction.Close, () => closeCount++);
            Assert.True(messageBoxes.CheckCanContinue(MessageStripAction.Close));

            MessageStrip strip = messageBoxes.ShowStrip("Unsaved changes", MessageStripAction.Close);
            Assert.False(messageBoxes.CheckCanContinue(MessageStripAction.Close));
            Assert.Equal(0, closeCount);

            strip.ConfirmCommand.Execute();
            // A second confirm on the already closed strip must not run the action again.
            strip.ConfirmCommand.Execute();

            Assert.Empty(messageBoxes.Strips);
            Assert.True(messageBoxes.CheckCanContinue(MessageStripAction.Close));
            Assert.Equal(1, closeCount);
        }
    }
}
