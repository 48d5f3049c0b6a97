/*
 * Holds the metrics and optional monochrome image of the element being laid out, with IsSet
 * marking whether anything was stored since the last Reset. The encoders reset it before each
 * document element.
 */
using Brarovo.Framework.Common.Print.Image;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    public class PrintingContextCache:IPrintingContextCache
    {
        public ElementMetrics Metrics { get; private set; }
        public MonoImage Image { get; private set; }
        public bool IsSet { get; private set; }

        public void Set(ElementMetrics metrics)
        {
            Metrics = metrics;
            Image = null;
            IsSet = true;
        }

        public void Set(MonoImage image)
        {
            // Metrics are taken from the image itself, so a null image throws here.
            Metrics = image.Metrics;
            Image = image;
            IsSet = true;
        }

        public void Set(ElementMetrics metrics, MonoImage image)
        {
            Metrics = metrics;
            Image = image;
            IsSet = true;
        }

        public void Reset()
        {
            Metrics = ElementMetrics.Empty;
            Image = null;
            IsSet = false;
        }
    }
}
