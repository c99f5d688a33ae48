namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A parameter whose value is chosen from the members of an enumeration.
    /// </summary>
    public interface IVFEnumValue : IVFList
    {
    }
}
