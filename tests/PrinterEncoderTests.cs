/*
 * Runs the receipt, slip and xml encoders against StubByteStreamDriver, whose readable lines let
 * each page be compared as text.
 */
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.Stubs;
using Brarovo.Framework.Common.Print.VirtualTape.Encoders;
using Xunit;

namespace Brarovo.Framework.Common.Print.Tests
{
    public class PrinterEncoderTests
    {
        private readonly StubByteStreamDriver driver = new StubByteStreamDriver();

        private static string[] Encode(BasePrinterMarkupEncoder encoder, string xml)
        {
            return encoder.Encode(XElement.Parse(xml)).Select(page => Encoding.UTF8.GetString(page.ToArray())).ToArray();
        }

        /// <summary>
        /// Pages are joined with a bar. In the first case a bell attribute, even one set to off,
        /// puts [bell] first. A Pagecut before any content writes nothing, and so does one right
        /// after another. The last page still gets a cut. In the second case the empty f0 writes a
        /// blank line but counts as no content, so no final cut follows.
        /// </summary>
        [Theory]
        [InlineData("<Doc bell='off'><Pagecut /><f0>A</f0><Pagecut /><Pagecut /><f1>B</f1></Doc>", "[bell]\nA\n[cut]\n|B\n[cut]\n")]
        [InlineData("<Doc><f0>A</f0><Pagecut /><f0 /></Doc>", "A\n[cut]\n|\n")]
        public void ReceiptRingsBellFirstAndCutsOnlyAfterContent(string xml, string pages)
        {
            Assert.Equal(pages.Split('|'), Encode(new ReceiptPrinterEncoder(driver, null, null), xml));
        }

        [Fact]
        public void ReceiptTestRootReturnsDriverTestDocument()
        {
            var testPages = driver.GetTestDocumentAsByteStream(1).Select(page => Encoding.UTF8.GetString(page.ToArray()));

            // A test root ignores its children and gives the driver's one-copy test pages.
            Assert.Equal(testPages, Encode(new ReceiptPrinterEncoder(driver, null, null), "<test><f0>A</f0></test>"));
        }

        [Fact]
        public void SlipFeedsMarginBeforeFirstPrintingElementAndCutsBeforeOverflow()
        {
            // Four lines a page, one of them the margin: the page holds 3 * 24 px, the margin included.
            var encoder = new SlipPrinterEncoder(driver, new StubPrinterPageSettings(4, 1), null);

            // The margin feed comes after Pulse, just before A. The margin, A and B fill 72 px, so
            // C, which would reach 96, starts page two, whose start is left unchecked. The Pagecut
            // after C ends that page, and D opens page three with a new margin feed.
            var pages = Encode(encoder, "<Doc><Pulse /><f0>A</f0><f0>B</f0><f0>C</f0><Pagecut /><f0>D</f0></Doc>");

            Assert.Equal(3, pages.Length);
            Assert.Equal("[pulse]\n[feed 1]\nA\nB\n[cut]\n", pages[0]);
            Assert.EndsWith("C\n[cut]\n", pages[1]);
            Assert.Equal("[feed 1]\nD\n[cut]\n", pages[2]);
        }

        [Theory]
        [InlineData("<Doc><f0>A\u00A0B</f0><Pagecut /><QrCode>q</QrCode></Doc>", "<Doc><f0>A B</f0><Pagecut /><QrCode>q</QrCode><Pagecut /></Doc>")]
        [InlineData("<Doc><f0>A</f0><Pagecut /><Pulse /></Doc>", "<Doc><f0>A</f0><Pagecut /><Pulse /></Doc>")]
        public void XmlReplacesNoBreakSpaceAndAppendsPagecutAfterContent(string xml, string expected)
        {
            var result = new XmlWithPagecutEncoder().Encode(XElement.Parse(xml), driver);

            // In the first case the no-break space becomes a plain space and a Pagecut is added
            // after the trailing QrCode. In the second case a trailing Pulse gets no Pagecut.
            Assert.Equal(expected, result.ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void XmlTestRootReturnsDriverTestXml()
        {
            var result = new XmlWithPagecutEncoder().Encode(XElement.Parse("<test />"), driver);

            // A test root is replaced by the driver's one-copy test markup.
            Assert.True(XNode.DeepEquals(driver.GetTestDocumentAsXElement(1), result));
        }
    }
}
