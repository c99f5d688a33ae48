namespace TelbeRen.FrameGeneratorWpfBase
{
    /// <summary>
    /// The derived application's sequencer, handed to the bottom bar; the base reads nothing from it.
    /// </summary>
    public interface ISequencerControl
    {
    }
}
