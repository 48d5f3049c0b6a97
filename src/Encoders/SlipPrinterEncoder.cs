/*
 * Lays out a slip document on fixed-height pages through the driver. Each page begins with
 * EmptyLines feed lines before its first printing element; past that top area, each element is
 * first measured by a dry run and a cut is issued before it if it would cross the page limit. PosY
 * tracks used height and is reset by each cut, and a final cut follows if the last page has
 * content.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    public class SlipPrinterEncoder : BasePrinterMarkupEncoder
    {
        public int LinesOnPage { get; }
        public int EmptyLines { get; }

        public SlipPrinterEncoder(IByteStreamDriver printerDriver, IPrinterPageSettings pageSettings, IPrinterRawCommandSettings rawCommandSettings) 
            : base(printerDriver, pageSettings, rawCommandSettings)
        {
            // Unset settings become 0, which means no top feed.
            LinesOnPage = pageSettings.LinesOnPage.GetValueOrDefault();
            EmptyLines = pageSettings.MarginTopInLines.GetValueOrDefault();
        }

        public override IEnumerable<IList<byte>> Encode(XElement document)
        {
            var tapeElements = document.Elements();
            var hasBell = document.Attribute("bell") != null;

            // Page limit in the units of HeightWithMargins: with 60 lines, 3 top lines and an f0
            // line of 24 including margins, the limit is 57 × 24 = 1368.
            var pageHeightPixelsMax = (LinesOnPage - EmptyLines) * PrinterDriver.FontsSizes["f0"].HeightWithMargins;
            var context = new PrintingLayoutContext();

            void DoPagecut()
            {
                PrinterDriver.ProcessPagecut(context);
                context.HasPrintingOnPage = false;
                context.PosY = 0;
            }

            PrinterDriver.StartDocument(context);
            if (hasBell)
                PrinterDriver.ProcessBell(context);

            // The dry run only measures the top feed, so its height can be added to PosY each time
            // the feed is really printed.
            var emptyLinesElementMetrics = PrinterDriver.ProcessFeedLines(context, EmptyLines, dryRun: true);
            var emptyLinesElementHeight = emptyLinesElementMetrics.HeightWithMargins;
            context.HasPrintingOnPage = false;
            
            PrinterDriver.StartDocument(context);
            foreach (var tapeElement in tapeElements)
            {
                context.Cache.Reset();
                // The feed goes in only at the top of a page and only before a printing tag, so
                // non-printing elements there leave it for later.
                if (context.PosY == 0 && EmptyLines > 0 && Common.Print.Tags.TagBase.IsPrintingTag(tapeElement))
                {
                    PrinterDriver.ProcessFeedLines(context, EmptyLines, dryRun: false);
                    context.PosY += emptyLinesElementHeight;
                    context.Cache.Reset();
                }

                if (context.PosY > emptyLinesElementHeight) // If we're not in the beginning of the page
                {
                    // Ищем куда докатился чек
                    var elementMetrics = PrinterDriver.ProcessElement(context, tapeElement, dryRun: true);
                    // Example: PosY 1300, top margin 10 and height 72 give 1382 > 1368, so the
                    // page is cut before this element. Elements of zero height never cause a cut.
                    if (elementMetrics.Height > 0 && context.PosY + elementMetrics.MarginTop + elementMetrics.Height > pageHeightPixelsMax) // Докатились
                        DoPagecut(); // Отрезаем
                }

                // Теперь реально обрабатываем
                var metrics = PrinterDriver.ProcessElement(context, tapeElement, false);
                
                // Выполняем другие действия
                if (tapeElement.Name.LocalName == Common.Print.Tags.TagPagecut.Instance.Name) // Reset Y pos
                {
                    // An explicit pagecut element resets the page state, so the top feed is added
                    // again before the next printing tag.
                    context.PosY = 0;
                    context.HasPrintingOnPage = false;
                }
                else if (metrics.Height > 0)
                {
                    context.HasPrintingOnPage = true;
                    context.PosY += metrics.HeightWithMargins;
                }
            }
            if (context.HasPrintingOnPage) // Принудительная отрезка
                DoPagecut();
            
            return PrinterDriver.EndDocument(context);
        }
    }
}
