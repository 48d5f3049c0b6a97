namespace Brarovo.Framework.Common.Print.VirtualTape.ParsedElements
{
    /// <summary>
    /// An Image tag: the image as Base64.
    /// </summary>
    public record ImageElement(string ImageAsBase64, string Align, string ResizeMode);
}
