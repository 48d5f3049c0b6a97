using System.Collections.Generic;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    /// <summary>
    /// Base of the encoders that turn markup into pages of printer bytes through a driver.
    /// </summary>
    public abstract class BasePrinterMarkupEncoder
    {
        protected BasePrinterMarkupEncoder(IByteStreamDriver printerDriver, IPrinterPageSettings pageSettings, IPrinterRawCommandSettings rawCommandSettings)
        {
            PrinterDriver = printerDriver;
            PrinterSettings = new PrinterSettings(pageSettings, rawCommandSettings);
        }

        public IByteStreamDriver PrinterDriver { get; }

        public PrinterSettings PrinterSettings { get; }

        /// <summary>
        /// Returns one list of bytes a page.
        /// </summary>
        public abstract IEnumerable<IList<byte>> Encode(XElement document);
    }
}
