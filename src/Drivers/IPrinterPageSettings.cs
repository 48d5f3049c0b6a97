namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    /// <summary>
    /// Page layout of a slip printer, handed in by the caller. A missing value counts as 0.
    /// </summary>
    public interface IPrinterPageSettings
    {
        int? LinesOnPage { get; }
        int? MarginTopInLines { get; }
    }
}
