/*
 * Checks how MarkupHelper reads each printing tag into its record, including the defaults for
 * missing attributes, and how it writes an image back to XML.
 */
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.VirtualTape.Encoders;
using Brarovo.Framework.Common.Print.VirtualTape.ParsedElements;
using Xunit;

namespace Brarovo.Framework.Common.Print.Tests
{
    public class MarkupHelperTests
    {
        [Fact]
        public void TextTakesFontCodeFromNameAndFlagsOnlyForOnInAnyCase()
        {
            // A flag is true only for on, in any letter case, so yes leaves reverse false and the
            // missing underline is false. The font code f1 comes from the element name.
            var parsed = MarkupHelper.ParseTextElement(XElement.Parse("<f1 italic='ON' bold='on' reverse='yes'>Hi</f1>"), null);

            Assert.Equal(new TextElement("Hi", "f1", true, true, false, false), parsed);
        }

        [Theory]
        [InlineData("<BarCode>123</BarCode>", "center", 2.0, true)]
        [InlineData("<BarCode align='left' hri='OFF' heightRatio='1.5'>123</BarCode>", "left", 1.5, false)]
        [InlineData("<BarCode heightRatio='tall'>123</BarCode>", "center", 2.0, true)]
        public void BarcodeTakesDefaultsAndParsesRatioWithDot(string xml, string align, double heightRatio, bool isHri)
        {
            // The 2.0 passed in is used when heightRatio is missing or, as with tall, cannot be
            // parsed. The value 1.5 is read with a dot. A missing align gives center, and a
            // missing hri gives true.
            var parsed = MarkupHelper.ParseBarcodeElement(XElement.Parse(xml), 2.0);

            Assert.Equal(new BarcodeElement("123", align, heightRatio, isHri), parsed);
        }

        [Fact]
        public void QrCodeAndLogoTakeDefaults()
        {
            Assert.Equal(new QrCodeElement("url", "center", "normal", "medium"), MarkupHelper.ParseQrCodeElement(XElement.Parse("<QrCode>url</QrCode>")));
            Assert.Equal(new LogoElement("7", "center"), MarkupHelper.ParseLogoElement(XElement.Parse("<Logo>7</Logo>")));
        }

        [Fact]
        public void ImageTakesDefaultsAndToXElementLeavesOutEmptyAttributes()
        {
            Assert.Equal(new ImageElement("AAAA", "center", "clip"), MarkupHelper.ParseImageElement(XElement.Parse("<Image>AAAA</Image>")));

            // The empty resize mode writes no attribute, while align is written.
            var xml = MarkupHelper.ToXElement(new ImageElement("AAAA", "right", ""));

            Assert.Equal("<Image align=\"right\">AAAA</Image>", xml.ToString());
        }
    }
}
