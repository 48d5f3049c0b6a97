using Brarovo.Framework.Common.Print.VirtualTape.Drivers;

namespace Brarovo.Framework.Common.Print.Image
{
    /// <summary>
    /// A one-bit image laid out for printing, with its size.
    /// </summary>
    public record MonoImage(ElementMetrics Metrics);
}
