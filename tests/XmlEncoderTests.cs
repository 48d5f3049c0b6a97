/*
 * Checks the line-by-line output of the agent string encoder, and that XmlMarkupEncoder hands back
 * its input.
 */
using System;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.VirtualTape.Encoders;
using Xunit;

#pragma warning disable CS0618 // XmlToAgentStringEncoder is obsolete but still serves agent devices.

namespace Brarovo.Framework.Common.Print.Tests
{
    public class XmlEncoderTests
    {
        [Theory]
        [InlineData(true, "<Bell />")]
        [InlineData(false, "<Pulse />")]
        public void AgentStringsRingBellFirstAndDropHtmlAndSection(bool supportsBellTag, string bell)
        {
            var document = XElement.Parse("<Doc bell='1' cut='no'><f0>Hi</f0><Html>x</Html><Section /><BarCode>1</BarCode></Doc>");

            var lines = new XmlToAgentStringEncoder().Encode(document, supportsBellTag).Split(Environment.NewLine);

            // The bell attribute adds a first line, Bell or Pulse depending on supportsBellTag.
            // Html and Section are dropped, and the Doc root is not written. Each line ends with a
            // new line, which gives the trailing empty string.
            Assert.Equal(new[] { bell, "<f0>Hi</f0>", "<BarCode>1</BarCode>", "" }, lines);
        }

        [Fact]
        public void AgentStringsWriteOtherRootWhole()
        {
            var document = XElement.Parse("<Html bell='1'><f0>Hi</f0></Html>");

            // A root other than Doc is written whole with one new line, bell attribute included,
            // and no bell line is added.
            Assert.Equal(document + Environment.NewLine, new XmlToAgentStringEncoder().Encode(document, true));
        }

        [Fact]
        public void MarkupEncoderReturnsSameInstance()
        {
            var document = new XElement("Doc");

            Assert.Same(document, new XmlMarkupEncoder().Encode(document));
        }
    }
}
