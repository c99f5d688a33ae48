namespace TelbeRen.ValiFrame.Instruments
{
    /// <summary>
    /// What a connection manager is initialised with; a derived application fills it in.
    /// </summary>
    public class GenericSystemConnectionInfo
    {
    }
}
