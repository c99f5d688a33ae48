/*
 * A parameter whose value is picked from a list of choices copied at construction; SelectedValue
 * is an untyped view of Value for binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TelbeRen.ValiFrame.Base
{
    [Serializable]
    public class VFList<T> : VFParameter<T>, IVFList
    {
        public VFList(string name, T value, IEnumerable<T> values, string description = null)
            : base(name, value, description)
        {
            Values = new List<T>(values);
        }

        public IEnumerable Values { get; }

        public object SelectedValue
        {
            get => Value;
            // An object that is not a T makes the cast throw.
            set => Value = (T)value;
        }

        public override T Value
        {
            get => base.Value;
            set
            {
                base.Value = value;
                NotifyPropertyChanged(nameof(SelectedValue));
            }
        }
    }
}
