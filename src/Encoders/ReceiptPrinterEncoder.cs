/*
 * Turns a receipt document into printer byte chunks through the driver. A root named test becomes
 * a test print; otherwise elements are processed in order on one layout context, pagecuts are
 * dropped until something has printed since the last cut, and a final cut is added when the tape
 * ends with printed content.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    public class ReceiptPrinterEncoder : BasePrinterMarkupEncoder
    {
        public ReceiptPrinterEncoder(IByteStreamDriver printerDriver, IPrinterPageSettings pageSettings, IPrinterRawCommandSettings rawCommandSettings)
            : base(printerDriver, pageSettings, rawCommandSettings)
        {
        }
        
        public override IEnumerable<IList<byte>> Encode(XElement document)
        {
            if (document.Name.LocalName == "test") // Спецкоманда тестовой печати
                return EncodeTestPrint(document);            

            var context = new PrintingLayoutContext();

            var tapeElements = document.Elements();
            // Only the presence of the attribute matters; its value is ignored.
            var hasBell = document.Attribute("bell") != null;
            
            PrinterDriver.StartDocument(context);
            if (hasBell)
                PrinterDriver.ProcessBell(context);

            // Бежим по элементам документа и отображаем на "чековой ленте"
            context.HasPrintingOnPage = false;
            foreach (var tapeElement in tapeElements)
            {
                var isPagecut = tapeElement.Name.LocalName == Common.Print.Tags.TagPagecut.Instance.Name;
                context.Cache.Reset();
                // Skipping pagecuts on an unused page means leading or repeated cuts produce no
                // output.
                if (!isPagecut || context.HasPrintingOnPage) // Пропускаем Pagecut если уже начали печатать
                {
                    var elementMetrics = PrinterDriver.ProcessElement(context, tapeElement, false);
                    // Non-printing tags never mark the page as used, whatever height the driver
                    // reports for them.
                    if (Common.Print.Tags.TagBase.IsPrintingTag(tapeElement) && elementMetrics.Height > 0) // Значимый элемент не пустой строки
                        context.HasPrintingOnPage = true;
                    // After a processed cut the next element starts a fresh page at PosY 0.
                    if (isPagecut)
                    {
                        context.PosY = 0;
                        context.HasPrintingOnPage = false;
                    }
                }
            }
            if(context.HasPrintingOnPage) // Принудительная отрезка
                PrinterDriver.ProcessPagecut(context);
            
            return PrinterDriver.EndDocument(context);
        }

        /// <summary>
        /// Ignores the document content and always requests one copy.
        /// </summary>
        public IEnumerable<IList<byte>> EncodeTestPrint(XElement document)
        {
            var copies = 1;
            return PrinterDriver.GetTestDocumentAsByteStream(copies);
        }
    }
}
