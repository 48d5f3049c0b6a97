/*
 * Reads a mode and a markup file from the command line, encodes the file with the encoder that the
 * mode picks, and prints the result. The xml and agent modes print one result, while receipt and
 * slip print each page as UTF-8 text under a numbered header.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.Stubs;
using Brarovo.Framework.Common.Print.VirtualTape.Encoders;

#pragma warning disable CS0618 // XmlToAgentStringEncoder is obsolete but still serves agent devices.

namespace Brarovo.Framework.Common.Print.Example
{
    /// <summary>
    /// Encodes a markup file on the stand-in printer: dotnet run --project example -- MODE FILE.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // A wrong argument count, an unknown mode or a missing file prints the usage line and
            // returns 1 before anything is loaded.
            if (args.Length != 2 || !new[] { "receipt", "slip", "xml", "agent" }.Contains(args[0]) || !File.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- receipt|slip|xml|agent FILE");
                return 1;
            }

            var document = XElement.Load(args[1]);
            var driver = new StubByteStreamDriver();
            if (args[0] == "xml")
            {
                Console.WriteLine(new XmlWithPagecutEncoder().Encode(document, driver));
            }
            else if (args[0] == "agent")
            {
                Console.Write(new XmlToAgentStringEncoder().Encode(document, supportsBellTag: true));
            }
            else
            {
                // The slip encoder gets six lines a page with a one-line top margin, while the
                // receipt encoder gets no page settings.
                BasePrinterMarkupEncoder encoder = args[0] == "receipt"
                    ? new ReceiptPrinterEncoder(driver, null, null)
                    : new SlipPrinterEncoder(driver, new StubPrinterPageSettings(LinesOnPage: 6, MarginTopInLines: 1), null);
                var number = 0;
                foreach (var page in encoder.Encode(document))
                {
                    // The counter is incremented before it is printed, so pages are numbered from
                    // 1.
                    Console.WriteLine($"=== page {++number} ===");
                    Console.Write(Encoding.UTF8.GetString(page.ToArray()));
                }
            }
            return 0;
        }
    }
}
