/*
 * Prepares an XML print document for output: a test root becomes the driver's test document, text
 * tags in a doc root get non-breaking spaces replaced, and a pagecut tag is appended when printing
 * content follows the last cut. The input document is changed in place and returned.
 */
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.Tags;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    public class XmlWithPagecutEncoder
    {
        public XElement Encode(XElement document, IByteStreamDriver driver)
        {
            if (document.Name.LocalName == "test") // Спецкоманда тестовой печати
                return EncodeTestPrint(document, driver);            
            
            var hasPrintingOnPage = false;

            if (document.Name.LocalName == TagDoc.Instance.Name)
            {
                foreach (var tapeElement in document.Elements())
                {
                    // Tracks whether a printing tag appears after the latest pagecut; the cut
                    // check clears it, so a document that already ends with a cut gets no extra
                    // one.
                    hasPrintingOnPage |= TagBase.IsPrintingTag(tapeElement);
                    if (tapeElement.Name == TagPagecut.Instance.Name)
                        hasPrintingOnPage = false;
                    if(TagBase.IsTextTag(tapeElement))
                        tapeElement.Value = ReplaceUnsupportedChars(tapeElement.Value);
                }
            }

            // Принудительная отрезка
            if (hasPrintingOnPage)
                document.Add(new XElement(TagPagecut.Instance.Name));
            
            return document;
        }

        public XElement EncodeTestPrint(XElement document, IByteStreamDriver driver)
        {
            var copies = 1;
            return driver.GetTestDocumentAsXElement(copies);
        }

        /// <summary>
        /// Only U+00A0 is replaced; all other characters pass through unchanged.
        /// </summary>
        private static string ReplaceUnsupportedChars(string source)
        {
            // Замена символов &#xa0; на SPACE, т.к. принтер не знает таких символов
            return source.Replace("\u00A0", " ");
        }
    }
}
