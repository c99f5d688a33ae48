/*
 * Adds an inclusive Minimum..Maximum check to VFParameter's Value setter, comparing with
 * Comparer<T>.Default.
 */
using System;
using System.Collections.Generic;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A value within Minimum and Maximum; a value outside them throws.
    /// </summary>
    [Serializable]
    public class VFBoundedParameter<T> : VFParameter<T>
    {
        public VFBoundedParameter(string name, T value, T minimum, T maximum, string description)
            : base(name, value, description)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public T Minimum { get; }

        public T Maximum { get; }

        public override T Value
        {
            get => base.Value;
            set
            {
                // The bounds are inclusive: with Minimum 0 and Maximum 10, the values 0 and 10
                // pass while 11 throws. The exception names the parameter and carries the rejected
                // value.
                if (Comparer<T>.Default.Compare(value, Minimum) < 0 || Comparer<T>.Default.Compare(value, Maximum) > 0)
                {
                    throw new ArgumentOutOfRangeException(Name, value, $"{Name} must lie between {Minimum} and {Maximum}.");
                }
                base.Value = value;
            }
        }
    }
}
