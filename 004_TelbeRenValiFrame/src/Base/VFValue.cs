using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A number within Minimum and Maximum.
    /// </summary>
    [Serializable]
    public class VFValue : VFBoundedParameter<double>
    {
        public VFValue(string name, double value, double minimum, double maximum, string description = null)
            : base(name, value, minimum, maximum, description)
        {
        }

        /// <summary>
        /// The value as shown to the user, in the invariant culture.
        /// </summary>
        public string ToFormattedNumberString()
        {
            return ToString();
        }
    }
}
