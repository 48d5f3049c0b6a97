using System.Linq;
using System.Xml.Linq;

namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// A markup tag that knows its element name.
    /// </summary>
    public abstract class TagBase
    {
        // The tags besides text that MarkupHelper parses.
        private static readonly string[] PrintingTagNames = { "BarCode", "QrCode", "Logo", "Image" };

        protected TagBase(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// A text tag is named by its font code: "f" and digits, such as f0 or f1.
        /// </summary>
        public static bool IsTextTag(XElement element)
        {
            var name = element.Name.LocalName;
            return name.Length > 1 && name[0] == 'f' && name.Skip(1).All(char.IsAsciiDigit);
        }

        /// <summary>
        /// A tag that puts something on paper: a text tag, BarCode, QrCode, Logo or Image.
        /// </summary>
        public static bool IsPrintingTag(XElement element)
        {
            return IsTextTag(element) || PrintingTagNames.Contains(element.Name.LocalName);
        }
    }
}
