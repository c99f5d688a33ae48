/*
 * A list parameter whose choices are all members of the enum type T, taken from Enum.GetValues.
 */
using System;
using System.Linq;

namespace TelbeRen.ValiFrame.Base
{
    [Serializable]
    public class VFEnum<T> : VFList<T>, IVFEnumValue where T : struct
    {
        public VFEnum(string name, T value, string description = null)
            : base(name, value, Enum.GetValues(typeof(T)).Cast<T>(), description)
        {
        }
    }
}
