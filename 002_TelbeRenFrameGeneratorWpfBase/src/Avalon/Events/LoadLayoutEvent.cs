namespace TelbeRen.FrameGeneratorWpfBase.Avalon.Events
{
    /// <summary>
    /// Asks the docking views to load the layout XML it carries; its subscribers are its own, not
    /// those of other string events.
    /// </summary>
    public class LoadLayoutEvent : SynchronousEvent<string>
    {
        public static new LoadLayoutEvent Instance { get; } = new LoadLayoutEvent();
    }
}
