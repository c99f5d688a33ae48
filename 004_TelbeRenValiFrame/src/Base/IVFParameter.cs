using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base
{
    public interface IVFParameter : IVFValueElement
    {
        string Name { get; }

        /// <summary>
        /// The value as text; setting a text that breaks the parameter's rules throws.
        /// </summary>
        string StringValue { get; set; }

        void SetToDefault();
    }
}
