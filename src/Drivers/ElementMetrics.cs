/*
 * Immutable size of a laid-out element plus its four margins, which the encoders use to advance
 * the vertical position and to test for page overflow. Each Add method returns a new value with
 * some fields increased and the rest copied, so callers must keep the returned struct.
 */
namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers
{
    public readonly struct ElementMetrics
    {
        public ElementMetrics(int width, int height, int marginLeft, int marginRight, int marginTop, int marginBottom)
        {
            Width = width;
            Height = height;
            MarginLeft = marginLeft;
            MarginRight = marginRight;
            MarginTop = marginTop;
            MarginBottom = marginBottom;
        }

        public ElementMetrics(int width, int height): this(width, height, 0, 0, 0, 0)
        {
        }
        
        public int Width { get; }
        public int Height { get; }
        public int MarginLeft { get; }
        public int MarginRight { get; }
        public int MarginTop { get; }
        public int MarginBottom { get; }

        /// <summary>
        /// Only the vertical margins count here: height 24 with top 2 and bottom 4 gives 30,
        /// whatever the width or side margins. Slip layout adds this to PosY after each element.
        /// </summary>
        public int HeightWithMargins => Height + MarginTop + MarginBottom;

        /// <summary>
        /// All-zero value that PrintingContextCache.Reset restores.
        /// </summary>
        public static readonly ElementMetrics Empty = new ElementMetrics(0,0,0,0,0,0);
        
        public ElementMetrics AddHeight(int height)
        {
            return new ElementMetrics(Width, Height + height, MarginLeft, MarginRight, MarginTop, MarginBottom);
        }

        public ElementMetrics AddMarginBottom(int marginBottom)
        {
            return new ElementMetrics(Width, Height, MarginLeft, MarginRight, MarginTop, MarginBottom + marginBottom);
        }

        public ElementMetrics AddMarginsVert(int marginTop, int marginBottom)
        {
            return new ElementMetrics(Width, Height, MarginLeft, MarginRight, MarginTop + marginTop, MarginBottom + marginBottom);
        }

        /// <summary>
        /// Adds each argument to its matching margin, so negative arguments shrink margins.
        /// </summary>
        public ElementMetrics AddMargins(int marginLeft, int marginRight, int marginTop, int marginBottom)
        {
            return new ElementMetrics(Width, Height, MarginLeft + marginLeft, MarginRight + marginRight, MarginTop + marginTop, MarginBottom + marginBottom);
        }
    }
}
