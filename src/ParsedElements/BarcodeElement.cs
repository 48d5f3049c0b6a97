namespace Brarovo.Framework.Common.Print.VirtualTape.ParsedElements
{
    /// <summary>
    /// A BarCode tag; IsHri prints the human-readable text.
    /// </summary>
    public record BarcodeElement(string Text, string Align, double HeightRatio, bool IsHri);
}
