/*
 * Reads an attribute's text from an XmlNode, returning null instead of throwing when the node, its
 * attribute collection or the named attribute is missing.
 */
using System.Xml;
using System.Xml.Schema;

namespace TALDAVEL.Framework.Utils.ExtensionMethod
{
    public static class XmlExtension
    {
        /// <summary>
        /// 通过指定节点的属性名称，查找属性节点的属性值[免空判断]
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="pKey">关键字</param>
        /// <returns>属性节点的属性值</returns>
        public static string AttributeValue(this XmlNode node, string pKey)
        {
            if (node?.Attributes == null || node.Attributes[pKey] == null) return null;
            return node.Attributes[pKey].Value;
        }
    }
}
