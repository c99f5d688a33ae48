/*
 * Holds one typed value with its name, default and description, converts it to and from
 * invariant-culture text for storage, and raises PropertyChanged so bound views follow changes.
 * Text comes in through StringValue or FromString, which parse with the type's TypeConverter and
 * then go through the virtual Value setter, so rules in derived setters apply to loaded text too.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using TelbeRen.ValiFrame.Logging;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A named value with a default. Derived parameters add their rules by overriding Value;
    /// the constructors store the value without calling that setter.
    /// </summary>
    [Serializable]
    public class VFParameter<T> : IVFParameter, INotifyPropertyChanged
    {
        private T m_Value;

        /// <summary>
        /// Copies name, current value, default and description; subscribers to the original's
        /// PropertyChanged are not carried over.
        /// </summary>
        public VFParameter(VFParameter<T> parameter)
            : this(parameter.Name, parameter.Value, parameter.DefaultValue, parameter.Description)
        {
        }

        /// <summary>
        /// The given value also becomes the default, so SetToDefault returns to it.
        /// </summary>
        public VFParameter(string name, T value)
            : this(name, value, value, null)
        {
        }

        public VFParameter(string name, T value, string description)
            : this(name, value, value, description)
        {
        }

        public VFParameter(string name, T value, T defaultValue, string description)
        {
            Name = name;
            m_Value = value;
            DefaultValue = defaultValue;
            Description = description;
        }

        /// <summary>
        /// The event's backing field is left out of binary serialization, so subscribers are not
        /// written with the parameter.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public string Description { get; }

        public T DefaultValue { get; }

        public virtual T Value
        {
            get => m_Value;
            set
            {
                m_Value = value;
                NotifyPropertyChanged(nameof(Value));
                // StringValue is derived from Value, so bindings to the text are told too.
                NotifyPropertyChanged(nameof(StringValue));
            }
        }

        public string StringValue
        {
            get => ToString();
            set
            {
                // Unconvertible text becomes a FormatException naming the parameter, for example
                // "abc" for an int parameter.
                if (!FromString(value))
                {
                    throw new FormatException($"'{value}' is not a valid value for {Name}.");
                }
            }
        }

        public VFLogger Log => VFLogger.Instance;

        public void SetToDefault()
        {
            Value = DefaultValue;
        }

        /// <summary>
        /// Returns false when the text cannot be converted; a converted value that breaks a rule
        /// throws from the Value setter.
        /// </summary>
        public virtual bool FromString(string str)
        {
            T value;
            try
            {
                // Invariant culture, so "1.5" reads as one and a half on every machine.
                value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(str);
            }
            catch (Exception)
            {
                return false;
            }
            Value = value;
            return true;
        }

        public override string ToString()
        {
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
