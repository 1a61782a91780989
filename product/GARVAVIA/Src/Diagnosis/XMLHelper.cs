using System.Linq;
using System.Xml;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// Reads the elements of the diagnosis configuration file.
    /// </summary>
    internal static class XMLHelper
    {
        /// <summary>
        /// The node's first child element of the name; null when there is none.
        /// </summary>
        internal static XmlNode GetSpecificNode(XmlNode node, string name)
        {
            return node == null ? null : node[name];
        }

        /// <summary>
        /// The node's text; null for no node.
        /// </summary>
        internal static string GetNodeValue(XmlNode node)
        {
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// The nodes of the name among the list; null when there is none.
        /// </summary>
        internal static XmlNode[] GetChildNodes(XmlNodeList nodes, string name)
        {
            XmlNode[] found = nodes.Cast<XmlNode>().Where(node => node.Name == name).ToArray();
            return found.Length == 0 ? null : found;
        }
    }
}
