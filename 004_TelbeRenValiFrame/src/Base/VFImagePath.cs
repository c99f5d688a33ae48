using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// The path of an image that is shown rather than edited.
    /// </summary>
    [Serializable]
    public class VFImagePath : VFString
    {
        public VFImagePath(string name, string value, string description = null)
            : base(name, value, description)
        {
        }
    }
}
