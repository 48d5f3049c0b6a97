namespace Brarovo.Framework.Common.Print.VirtualTape.ParsedElements
{
    /// <summary>
    /// A text tag: its text, its font code and its style flags.
    /// </summary>
    public record TextElement(string Text, string FontCode, bool Italic, bool Bold, bool Reverse, bool Underline);
}
