// Stand-in for a slip printer's page settings, used by the example and the tests only.
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;

namespace Brarovo.Framework.Common.Print.Stubs
{
    public record StubPrinterPageSettings(int? LinesOnPage, int? MarginTopInLines) : IPrinterPageSettings;
}
