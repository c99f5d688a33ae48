/*
 * A true/false parameter that only forwards its name, value and description to VFParameter.
 */
using System;

namespace TelbeRen.ValiFrame.Base
{
    [Serializable]
    public class VFBoolean : VFParameter<bool>
    {
        public VFBoolean(string name, bool value, string description = null)
            : base(name, value, description)
        {
        }
    }
}
