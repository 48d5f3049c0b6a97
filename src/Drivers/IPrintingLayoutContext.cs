using System.Collections.Generic;
using System.Text;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    /// <summary>
    /// Mutable state for one encoding pass, shared by the encoder and the driver.
    /// </summary>
    public interface IPrintingLayoutContext
    {
        IList<byte> Buffer { get; }
        bool HasPrintingOnPage { get; set; }
        int PosY { get; set; }
        IPrintingContextCache Cache { get; }
        string CodePageName { get; }
        Encoding Encoding { get; }
        void SetCodePageName(string value);
    }
}
