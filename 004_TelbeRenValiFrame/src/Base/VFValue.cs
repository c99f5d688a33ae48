using System;
using System.Globalization;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A number within Minimum and Maximum; a value outside them throws.
    /// </summary>
    [Serializable]
    public class VFValue : VFParameter<double>
    {
        public VFValue(string name, double value, double minimum, double maximum, string description = null)
            : base(name, value, description)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; }

        public double Maximum { get; }

        public override double Value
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

        public string ToFormattedNumberString()
        {
            return Value.ToString("G", CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return ToFormattedNumberString();
        }
    }
}
