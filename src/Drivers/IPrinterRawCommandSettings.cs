namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    /// <summary>
    /// The printer's raw command choices, handed in by the caller and kept in PrinterSettings.
    /// </summary>
    public interface IPrinterRawCommandSettings
    {
    }
}
