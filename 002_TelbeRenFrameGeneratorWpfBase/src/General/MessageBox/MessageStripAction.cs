namespace TelbeRen.FrameGeneratorWpfBase.General.MessageBox
{
    /// <summary>
    /// An action that an open message strip can hold back until it is confirmed.
    /// </summary>
    public enum MessageStripAction
    {
        Close
    }
}
