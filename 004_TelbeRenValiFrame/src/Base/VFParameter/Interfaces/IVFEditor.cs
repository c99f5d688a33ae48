namespace TelbeRen.ValiFrame.Base.VFParameter.Interfaces
{
    /// <summary>
    /// An editable text with its selection.
    /// </summary>
    public interface IVFEditor
    {
        string Text { get; set; }

        int SelectionStart { get; set; }

        string SelectedText { get; set; }
    }
}
