using System.Linq;
using System.Xml;
using VellaTia.Common;

namespace VellaTia.Parsers
{
    /// <summary>
    /// A class used to parse data using xpath queries.
    /// </summary>
    public class XpathParser : IParser<string>
    {
        /// <summary>
        /// Parses the element by executing the xpath query on it.
        /// </summary>
        public ParseData<string> ParseValues(string fileText, MatchData matchData)
        {
            var xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are never fetched while loading.
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(new System.IO.StringReader(fileText));
            }
            catch (System.Exception)
            {
                // Text that isn't well-formed XML gives an empty result instead of an error.
                return new ParseData<string>();
            }

            if (xmlDoc.DocumentElement == null)
            {
                throw new ParserException("The Xml document is null.");
            }

            XmlNamespaceManager nsManager = NamespaceManager.CreateFromInspectedDocument(xmlDoc);

            try
            {
                // The query runs relative to the root element, with prefixes taken from the
                // document's own namespace declarations.
                XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes(matchData.MatchExpression, nsManager);
                return nodes == null ? new ParseData<string>() : HandleNodes(matchData, nodes);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return new ParseData<string>();
            }
        }

        private ParseData<string> HandleNodes(MatchData matchData, XmlNodeList nodes)
        {
            var returnData = new ParseData<string>();

            for (int i = 0; i < nodes.Count; i++)
            {
                // Only the first child is read; a node with no children adds nothing.
                XmlNode childNode = nodes[i].FirstChild;
                if (childNode == null)
                {
                    continue;
                }

                if (childNode.NodeType == XmlNodeType.Text)
                {
                    // The first text value starts the result; later ones are appended, comma
                    // separated, to that first pair.
                    if (!returnData.Values.Any())
                    {
                        returnData.Add(matchData.Name, childNode.Value, false);
                    }
                    else
                    {
                        // Since this node is a multi value node
                        // we need to add a possible additional value
                        // however we need to be sure we don't keep adding 
                        // the same value over and over again since nodes get unfolded in the loop
                        var pair = returnData.Values[0][0];
                        // Texts "a", "b", "a" give "a,b".
                        if (!pair.Value.Split(',').Contains(childNode.Value))
                        {
                            returnData.Values[0][0] = new System.Collections.Generic.KeyValuePair<string, string>(
                                pair.Key,
                                string.Join(",", pair.Value, childNode.Value));
                        }
                    }
                }
                // handle node types that have matching instructions, but skip text nodes
                else if ((childNode.NodeType == XmlNodeType.Element) && (matchData.Matches != null) && (matchData.Matches.Count > 0))
                {
                    var tempList = new ParseData<string>();

                    matchData.Matches.ForEach(childMatch =>
                    {
                        // Each child match parses this node's XML as a new document, so its query
                        // is relative to the matched node.
                        tempList = ParseData<string>.Join(tempList, ParseValues(nodes[i].OuterXml, childMatch));
                    });

                    tempList.Values.ForEach(item => returnData.Values.Add(item));
                }
            }

            return returnData;
        }
    }
}
