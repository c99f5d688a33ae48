namespace TelbeRen.FrameGeneratorWpfBase.Avalon.Events
{
    /// <summary>
    /// Published synchronously to ask for the current layout; the subscriber writes it into XmlLayout.
    /// </summary>
    public class SaveLayoutEventArgs
    {
        public string XmlLayout { get; set; }
    }
}
