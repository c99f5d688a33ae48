using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// Holds the common settings file of the current product group as XML. Sections are addressed
    /// by paths such as "Settings\Main"; each parameter is a Parameter element named by its
    /// Name attribute. Loading keeps every section, so a save writes them all back.
    /// </summary>
    public class VFXml2Serializer
    {
        private const string RootName = "CommonSettings";
        private const string ParameterName = "Parameter";
        private const string NameAttribute = "Name";

        private XDocument m_Document = new XDocument(new XElement(RootName));

        public static VFXml2Serializer Instance { get; } = new VFXml2Serializer();

        private VFXml2Serializer()
        {
        }

        public void LoadSettingsFileCommon()
        {
            string fileName = VFDirectories.CommonSettingsFile;
            m_Document = File.Exists(fileName)
                ? XDocument.Load(fileName)
                : new XDocument(new XElement(RootName));
        }

        public void SaveSettingsFileCommon()
        {
            string fileName = VFDirectories.CommonSettingsFile;
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            m_Document.Save(fileName);
        }

        /// <summary>
        /// Writes one value into the section at path, creating the section when it is missing.
        /// </summary>
        public void Write(string path, string name, string value)
        {
            XElement section = m_Document.Root;
            foreach (string part in SplitPath(path))
            {
                XElement child = section.Element(part);
                if (child == null)
                {
                    child = new XElement(part);
                    section.Add(child);
                }
                section = child;
            }

            XElement parameter = FindParameter(section, name);
            if (parameter == null)
            {
                section.Add(new XElement(ParameterName, new XAttribute(NameAttribute, name), value));
            }
            else
            {
                parameter.Value = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Returns null when the section or the value is not in the file.
        /// </summary>
        public string Read(string path, string name)
        {
            XElement section = m_Document.Root;
            foreach (string part in SplitPath(path))
            {
                section = section?.Element(part);
            }
            return section == null ? null : FindParameter(section, name)?.Value;
        }

        private static string[] SplitPath(string path)
        {
            return path.Split(new[] { '\\', '/' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        private static XElement FindParameter(XElement section, string name)
        {
            return section.Elements(ParameterName).FirstOrDefault(e => (string)e.Attribute(NameAttribute) == name);
        }
    }
}
