/*
 * Mutable state for one encoding pass: output bytes, vertical position, whether the page holds
 * printed content, the per-element cache and the code page.
 */
using System.Collections.Generic;
using System.Text;
using Brarovo.Framework.Common.Text;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    public class PrintingLayoutContext: IPrintingLayoutContext
    {
        public IList<byte> Buffer { get; } = new List<byte>();
        public bool HasPrintingOnPage { get; set; }
        public int PosY { get; set; }
        public IPrintingContextCache Cache { get; } = new PrintingContextCache();
        public string CodePageName { get; private set; }
        /// <summary>
        /// Resolved again on every read from CodePageName with UTF-8 as the fallback, so a new code
        /// page applies at once.
        /// </summary>
        public Encoding Encoding => EncodingsManager.GetEncodingOrDefault(CodePageName, Encoding.UTF8);

        public void SetCodePageName(string value)
        {
            CodePageName = value;
        }
    }
}
