namespace Brarovo.Framework.Common.Print.TextBlockFormatters
{
    /// <summary>
    /// Lays text out into a text block, starting at position on a line of lineLength.
    /// </summary>
    public interface ITextBlockFormatter
    {
        void Format(ITextBlock textBlock, string text, int position, int lineLength);
    }
}
