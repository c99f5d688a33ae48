namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A named group of parameters that is stored in one section of the common settings.
    /// </summary>
    public class VFComponentClass
    {
        public VFComponentClass(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public VFPropertyList Properties { get; } = new VFPropertyList();
    }
}
