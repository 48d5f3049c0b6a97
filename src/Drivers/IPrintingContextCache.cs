using Brarovo.Framework.Common.Print.Image;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    /// <summary>
    /// Holds the layout of the current element, such as the result of a dry run.
    /// </summary>
    public interface IPrintingContextCache
    {
        ElementMetrics Metrics { get; }
        MonoImage Image { get; }
        bool IsSet { get; }
        void Set(ElementMetrics metrics);
        void Set(MonoImage image);
        void Set(ElementMetrics metrics, MonoImage image);
        void Reset();
    }
}
