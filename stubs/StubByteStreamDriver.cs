// Stand-in for a printer model's driver, used by the example and the tests only. A printer is a device and is
// not rebuilt here: instead of printer commands this driver writes one readable line an element into the
// context's buffer, in the context's encoding, and measures each line with its FontsSizes.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.Tags;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;
using Brarovo.Framework.Common.Print.VirtualTape.Encoders;

namespace Brarovo.Framework.Common.Print.Stubs
{
    public class StubByteStreamDriver : IByteStreamDriver
    {
        public const string CutMark = "[cut]";

        public IReadOnlyDictionary<string, ElementMetrics> FontsSizes { get; } = new Dictionary<string, ElementMetrics>
        {
            ["f0"] = new ElementMetrics(12, 24),
            ["f1"] = new ElementMetrics(24, 48),
        };

        public void StartDocument(IPrintingLayoutContext context)
        {
            // Plain text needs no setting up.
        }

        public void ProcessBell(IPrintingLayoutContext context)
        {
            Write(context, "[bell]", false);
        }

        public ElementMetrics ProcessElement(IPrintingLayoutContext context, XElement element, bool dryRun)
        {
            var name = element.Name.LocalName;
            if (TagBase.IsTextTag(element))
            {
                var text = MarkupHelper.ParseTextElement(element, null);
                Write(context, text.Text, dryRun);
                return text.Text.Length == 0 ? ElementMetrics.Empty : FontsSizes.GetValueOrDefault(text.FontCode, FontsSizes["f0"]);
            }

            var line = name switch
            {
                "BarCode" => MarkupHelper.ParseBarcodeElement(element, 1).Text,
                "QrCode" => MarkupHelper.ParseQrCodeElement(element).Text,
                "Logo" => MarkupHelper.ParseLogoElement(element).Code,
                "Image" => MarkupHelper.ParseImageElement(element).ImageAsBase64,
                _ => null,
            };
            if (line != null)
            {
                Write(context, $"[{name} {line}]", dryRun);
                return FontsSizes["f0"];
            }

            if (name == TagPagecut.Instance.Name && !dryRun)
                ProcessPagecut(context);
            else if (name == TagPulse.Instance.Name)
                Write(context, "[pulse]", dryRun);
            return ElementMetrics.Empty;
        }

        public ElementMetrics ProcessFeedLines(IPrintingLayoutContext context, int lines, bool dryRun)
        {
            Write(context, $"[feed {lines}]", dryRun);
            return new ElementMetrics(0, lines * FontsSizes["f0"].HeightWithMargins);
        }

        public void ProcessPagecut(IPrintingLayoutContext context)
        {
            Write(context, CutMark, false);
        }

        /// <summary>
        /// Splits the buffer into pages after each cut mark.
        /// </summary>
        public IEnumerable<IList<byte>> EndDocument(IPrintingLayoutContext context)
        {
            var pages = new List<IList<byte>>();
            var page = new StringBuilder();
            foreach (var line in context.Encoding.GetString(context.Buffer.ToArray()).Split('\n').SkipLast(1))
            {
                page.Append(line).Append('\n');
                if (line == CutMark)
                {
                    pages.Add(context.Encoding.GetBytes(page.ToString()));
                    page.Clear();
                }
            }
            if (page.Length > 0)
                pages.Add(context.Encoding.GetBytes(page.ToString()));
            return pages;
        }

        public IEnumerable<IList<byte>> GetTestDocumentAsByteStream(int copies)
        {
            var context = new PrintingLayoutContext();
            foreach (var element in GetTestDocumentAsXElement(copies).Elements())
                ProcessElement(context, element, false);
            return EndDocument(context);
        }

        public XElement GetTestDocumentAsXElement(int copies)
        {
            return new XElement(TagDoc.Instance.Name, Enumerable.Range(1, copies).Select(copy => new XElement("f0", $"Test print {copy}")));
        }

        private static void Write(IPrintingLayoutContext context, string line, bool dryRun)
        {
            if (dryRun)
                return;
            foreach (var b in context.Encoding.GetBytes(line + "\n"))
                context.Buffer.Add(b);
        }
    }
}
