namespace Brarovo.Framework.Common.Print.VirtualTape.ParsedElements
{
    /// <summary>
    /// A Logo tag: the code of a logo stored in the printer.
    /// </summary>
    public record LogoElement(string Code, string Align);
}
