namespace Brarovo.Framework.Common.Print.TextBlockFormatters
{
    /// <summary>
    /// The text being laid out, handed in by the caller. Widths use the units of the line length.
    /// </summary>
    public interface ITextBlock
    {
        int GetCharWidth(char c);
        void NewLine();
        void Append(string text, int startIndex, int count);
    }
}
