namespace Brarovo.Framework.Common.Print.VirtualTape.ParsedElements
{
    /// <summary>
    /// A QrCode tag.
    /// </summary>
    public record QrCodeElement(string Text, string Align, string Size, string Correction);
}
