/*
 * Returns the given XML document unchanged, as the same instance.
 */
using System.Xml.Linq;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    public class XmlMarkupEncoder
    {
        public XElement Encode(XElement document)
        {
            return document;
        }
    }
}
