using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A text parameter; the base of the other text kinds (paths, validated strings).
    /// </summary>
    [Serializable]
    public class VFString : VFParameter<string>
    {
        public VFString(string name, string value, string description = null)
            : base(name, value, description)
        {
        }

        public override bool FromString(string str)
        {
            Value = str;
            return true;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
