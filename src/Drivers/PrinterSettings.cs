/*
 * Pairs the page-layout settings with the raw-command settings as one immutable value; neither is
 * checked for null.
 */
namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    public readonly struct PrinterSettings
    {
        public IPrinterPageSettings PageSettings { get; }

        public IPrinterRawCommandSettings RawCommandSettings { get; }

        public PrinterSettings(IPrinterPageSettings pageSettings, IPrinterRawCommandSettings rawCommandSettings)
        {
            PageSettings = pageSettings;
            RawCommandSettings = rawCommandSettings;
        }
    }
}
