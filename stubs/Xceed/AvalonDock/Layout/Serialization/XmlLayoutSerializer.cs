// Stand-in for AvalonDock (not served here): only what this project calls.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Xceed.Wpf.AvalonDock.Layout.Serialization
{
    /// <summary>
    /// Writes and reads a manager's layout as plain XML:
    /// &lt;LayoutRoot&gt;&lt;LayoutAnchorable Title=".." ContentId=".." CanFloat="true" IsVisible="true" /&gt;
    /// &lt;LayoutDocument ... /&gt;&lt;/LayoutRoot&gt;. The contents themselves are not written.
    /// </summary>
    public class XmlLayoutSerializer
    {
        private const string RootName = "LayoutRoot";
        private const string AnchorableName = "LayoutAnchorable";
        private const string DocumentName = "LayoutDocument";

        private readonly DockingManager manager;

        public XmlLayoutSerializer(DockingManager manager)
        {
            this.manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        public event EventHandler<LayoutSerializationCallbackEventArgs> LayoutSerializationCallback;

        public void Serialize(TextWriter writer)
        {
            var root = new XElement(RootName);
            foreach (var item in manager.Layout.Descendents())
            {
                var element = new XElement(item is LayoutDocument ? DocumentName : AnchorableName);
                if (item.Title != null)
                    element.SetAttributeValue("Title", item.Title);
                if (item.ContentId != null)
                    element.SetAttributeValue("ContentId", item.ContentId);
                element.SetAttributeValue("CanFloat", XmlConvert.ToString(item.CanFloat));
                element.SetAttributeValue("IsVisible", XmlConvert.ToString(item.IsVisible));
                root.Add(element);
            }
            // The output is a flat list of content elements with four attributes each, whereas
            // AvalonDock's own serializer writes the whole layout tree, panes and groups included.
            new XDocument(root).Save(writer);
        }

        /// <summary>
        /// Reads every LayoutAnchorable / LayoutDocument element under the LayoutRoot element (at
        /// any depth), asks the callback for its content, and replaces the manager's Layout.
        /// </summary>
        public void Deserialize(TextReader reader)
        {
            var document = XDocument.Load(reader);
            if (document.Root == null || document.Root.Name.LocalName != RootName)
                throw new InvalidDataException("Layout XML must have a " + RootName + " root element.");

            var newRoot = new LayoutRoot();
            var elements = document.Root.Descendants()
                .Where(e => e.Name.LocalName == AnchorableName || e.Name.LocalName == DocumentName);
            foreach (var element in elements)
            {
                LayoutContent model = element.Name.LocalName == DocumentName
                    ? (LayoutContent)new LayoutDocument()
                    : new LayoutAnchorable();
                model.Title = (string)element.Attribute("Title");
                model.ContentId = (string)element.Attribute("ContentId");
                model.CanFloat = ReadBool(element, "CanFloat");
                model.IsVisible = ReadBool(element, "IsVisible");

                // Content starts as null here. AvalonDock instead passes the content of the
                // current layout's item with the same ContentId, so in this stub a handler that
                // leaves Content alone gets nothing back.
                var args = new LayoutSerializationCallbackEventArgs(model, null);
                LayoutSerializationCallback?.Invoke(this, args);
                if (args.Cancel)
                    continue;
                model.Content = args.Content;
                newRoot.Children.Add(model);
            }
            manager.Layout = newRoot;
        }

        // A missing attribute means true; "true"/"false" (any case) otherwise.
        private static bool ReadBool(XElement element, string name)
        {
            var attribute = element.Attribute(name);
            if (attribute == null)
                return true;
            bool value;
            if (!bool.TryParse(attribute.Value, out value))
                throw new InvalidDataException("Layout attribute " + name + " is not a boolean: '" + attribute.Value + "'.");
            return value;
        }
    }
}
