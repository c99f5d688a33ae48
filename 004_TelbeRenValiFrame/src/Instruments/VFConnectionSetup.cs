namespace TelbeRen.ValiFrame.Instruments
{
    /// <summary>
    /// The instrument setup a connection manager builds from a connection info.
    /// </summary>
    public class VFConnectionSetup
    {
    }
}
