/*
 * A text parameter for a folder path, stored and parsed exactly as VFString.
 */
using System;

namespace TelbeRen.ValiFrame.Base
{
    [Serializable]
    public class VFFolderPath : VFString
    {
        public VFFolderPath(string name, string value, string description = null)
            : base(name, value, description)
        {
        }
    }
}
