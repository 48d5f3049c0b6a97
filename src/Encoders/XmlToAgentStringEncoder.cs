/*
 * Serializes an XML print document into newline-separated tag strings. For a doc root, a bell
 * attribute becomes a leading bell tag, or a pulse tag when the bell tag is unsupported, and then
 * every child except TagHtml and TagSection elements is written; any other root is written whole.
 */
using System;
using System.Text;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.Tags;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    /// <summary>
    /// Кодировщик XML в строки передачи агентским устройствам.
    /// </summary>
    [Obsolete("Оставлено для совместимости с агентскими устройства и API V7. Не используется в следующиях версиях API")]
    public class XmlToAgentStringEncoder
    {
        public string Encode(XElement document, bool supportsBellTag)
        {
            var sb = new StringBuilder();
            if (document.Name.LocalName == TagDoc.Instance.Name)
            {
                if (document.Attribute("bell") != null)
                {
                    if (supportsBellTag)
                        sb.AppendLine(new XElement(TagUtil.Bell.Name).ToString());
                    else
                        sb.AppendLine(new XElement(TagPulse.Instance.Name).ToString());
                }
                // Only direct children are filtered; an html or section element nested inside a
                // kept child is written along with it.
                foreach (var printingElement in document.Elements())
                    if (IsSupportedTag(printingElement))
                        sb.AppendLine(printingElement.ToString());
            }
            else
            {
                sb.AppendLine(document.ToString());
            }
            return sb.ToString();
        }

        private static bool IsSupportedTag(XElement element)
        {
            var tagName = element.Name.LocalName;
            return tagName != TagHtml.Instance.Name && tagName != TagSection.Instance.Name;
        }
    }
}
