using System.Linq;
using System.Xml;

namespace VellaTia.Parsers
{
    /// <summary>
    /// Provides a utility method for creating an XML name space manager that's populated from a specific XML document.
    /// </summary>
    public static class NamespaceManager
    {
        /// <summary>
        /// Creates an XML name space manager that's populated from a fully read in XML document.
        /// </summary>
        /// <param name="xmlDoc">The xml file to inspect for name space entries.</param>
        /// <returns>A fully populated XML name space manager.</returns>
        public static XmlNamespaceManager CreateFromInspectedDocument(XmlDocument xmlDoc)
        {
            // Uses the document's name table so lookups share its atomized names.
            var nsManager = new XmlNamespaceManager(xmlDoc.NameTable);

            // Distinct compares prefix and URI by value, so each pair is added once; nodes without
            // a namespace are skipped.
            foreach (var ns in xmlDoc
                .SelectNodes("//*|//@*")
                .Cast<XmlNode>()
                .Where(n => n.NamespaceURI != string.Empty)
                .Select(n => new { n.Prefix, Namespace = n.NamespaceURI })
                .Distinct())
            {
                nsManager.AddNamespace(ns.Prefix, ns.Namespace);
            }

            return nsManager;
        }
    }
}
