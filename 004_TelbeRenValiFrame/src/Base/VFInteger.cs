using System;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A whole number within Minimum and Maximum; a value outside them throws.
    /// </summary>
    [Serializable]
    public class VFInteger : VFParameter<int>
    {
        public VFInteger(string name, int value, int minimum, int maximum, string description = null)
            : base(name, value, description)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; }

        public int Maximum { get; }

        public override int Value
        {
            get => base.Value;
            set
            {
                if (value < Minimum || value > Maximum)
                {
                    throw new ArgumentOutOfRangeException(Name, value, $"{Name} must lie between {Minimum} and {Maximum}.");
                }
                base.Value = value;
            }
        }
    }
}
