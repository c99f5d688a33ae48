using System.Collections.Generic;

namespace TelbeRen.ValiFrame.Base
{
    public class VFPropertyList : List<IVFParameter>
    {
        /// <summary>
        /// Writes each parameter's string value into the serializer's section at path.
        /// </summary>
        public void Save(string path)
        {
            foreach (IVFParameter parameter in this)
            {
                VFXml2Serializer.Instance.Write(path, parameter.Name, parameter.StringValue);
            }
        }

        /// <summary>
        /// Reads back each parameter found at path; a parameter that is not stored keeps its value.
        /// </summary>
        public void Load(string path)
        {
            foreach (IVFParameter parameter in this)
            {
                string value = VFXml2Serializer.Instance.Read(path, parameter.Name);
                if (value != null)
                {
                    parameter.StringValue = value;
                }
            }
        }
    }
}
