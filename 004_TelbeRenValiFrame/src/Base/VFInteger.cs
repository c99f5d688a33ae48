using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A whole number within Minimum and Maximum.
    /// </summary>
    [Serializable]
    public class VFInteger : VFBoundedParameter<int>
    {
        public VFInteger(string name, int value, int minimum, int maximum, string description = null)
            : base(name, value, minimum, maximum, description)
        {
        }
    }
}
