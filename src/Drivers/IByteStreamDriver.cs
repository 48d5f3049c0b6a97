using System.Collections.Generic;
using System.Xml.Linq;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    /// <summary>
    /// A printer model's driver, handed in by the caller. It writes the printer's bytes into the
    /// context's buffer and measures each element; with dryRun it only measures.
    /// </summary>
    public interface IByteStreamDriver
    {
        /// <summary>
        /// Metrics of a line in each font, by font code. "f0" must be there.
        /// </summary>
        IReadOnlyDictionary<string, ElementMetrics> FontsSizes { get; }

        void StartDocument(IPrintingLayoutContext context);
        void ProcessBell(IPrintingLayoutContext context);
        ElementMetrics ProcessElement(IPrintingLayoutContext context, XElement element, bool dryRun);
        ElementMetrics ProcessFeedLines(IPrintingLayoutContext context, int lines, bool dryRun);
        void ProcessPagecut(IPrintingLayoutContext context);

        /// <summary>
        /// One list of bytes a page.
        /// </summary>
        IEnumerable<IList<byte>> EndDocument(IPrintingLayoutContext context);

        IEnumerable<IList<byte>> GetTestDocumentAsByteStream(int copies);
        XElement GetTestDocumentAsXElement(int copies);
    }
}
