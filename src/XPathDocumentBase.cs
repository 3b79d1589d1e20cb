/*
 * Base of the XPath document readers: holds the document that Load reads from XML text, and
 * evaluates one XPath expression against it with the prefixes that GetNamespaces maps.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace TorleLix.Xml.Documents.XPath
{
    public abstract class XPathDocumentBase
    {
        private XPathNavigator navigator;

        protected Dictionary<string, string> Namespaces { get; set; }

        protected abstract Dictionary<string, string> GetNamespaces();

        public void Load(string xml)
        {
            navigator = new XPathDocument(new StringReader(xml)).CreateNavigator();
        }

        protected string Evaluate(string expression)
        {
            var manager = new XmlNamespaceManager(navigator.NameTable);
            foreach (var mapping in GetNamespaces())
            {
                manager.AddNamespace(mapping.Key, mapping.Value);
            }
            return (string)navigator.Evaluate(expression, manager);
        }
    }
}
