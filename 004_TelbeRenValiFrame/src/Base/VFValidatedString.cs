using System;
using System.Text.RegularExpressions;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A text parameter that accepts only texts wholly matched by its regular expression.
    /// </summary>
    [Serializable]
    public class VFValidatedString : VFString
    {
        public VFValidatedString(string name, string value, string regularExpression, string errorText, string description = null)
            : base(name, value, description)
        {
            RegularExpression = regularExpression;
            ErrorText = errorText;
        }

        public string RegularExpression { get; }

        /// <summary>
        /// Tells the user which texts are accepted.
        /// </summary>
        public string ErrorText { get; }

        public override string Value
        {
            get => base.Value;
            set
            {
                if (!Regex.IsMatch(value ?? string.Empty, "^(?:" + RegularExpression + ")$"))
                {
                    throw new ArgumentException(ErrorText);
                }
                base.Value = value;
            }
        }
    }
}
