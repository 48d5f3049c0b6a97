/*
 * Converts XML markup elements into parsed element objects and, for images, back into XML. Each
 * parser takes the element text as content and fills missing attributes with fixed defaults;
 * attribute names are matched case-sensitively, while on and off values are compared ignoring
 * case.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using Brarovo.Framework.Common.Print.VirtualTape.ParsedElements;

namespace Brarovo.Framework.Common.Print.VirtualTape.Encoders
{
    public class MarkupHelper
    {
        // Тег Text
        public static TextElement ParseTextElement(XElement xElement, Func<string, string> replaceUnsupportedChars)
        {
            // A null replacer leaves the element text as it is.
            var text = replaceUnsupportedChars == null ? xElement.Value : replaceUnsupportedChars(xElement.Value);
            // The tag name itself is taken as the font code, so no attribute selects the font.
            var fontCode = xElement.Name.LocalName;
            // Only the value "on", in any letter case, enables a style; a missing attribute or any
            // other value leaves it off.
            var italic = string.Equals(xElement.Attribute("italic")?.Value, "on", StringComparison.InvariantCultureIgnoreCase);
            var bold = string.Equals(xElement.Attribute("bold")?.Value, "on", StringComparison.InvariantCultureIgnoreCase);
            var reverse = string.Equals(xElement.Attribute("reverse")?.Value, "on", StringComparison.InvariantCultureIgnoreCase);
            var underline = string.Equals(xElement.Attribute("underline")?.Value, "on", StringComparison.InvariantCultureIgnoreCase);
            return new TextElement(text, fontCode,italic, bold, reverse, underline);
        }

        // Тег BarCode
        public static BarcodeElement ParseBarcodeElement(XElement xElement, double defaultHeightRatio)
        {
            var text = xElement.Value;
            var align = xElement.Attribute("align")?.Value ?? "center";
            var heightRatioStr = xElement.Attribute("heightRatio")?.Value;
            // An absent, empty or non-numeric heightRatio uses the default; invariant culture
            // means a dot is the decimal separator, whatever the machine locale.
            if (string.IsNullOrEmpty(heightRatioStr) || !double.TryParse(heightRatioStr, NumberStyles.Number, CultureInfo.InvariantCulture, out var heightRatio))
                heightRatio = defaultHeightRatio;
            // Human-readable text stays on unless hri is exactly "off" in any letter case, so a
            // missing attribute keeps it on.
            var isHri = !string.Equals(xElement.Attribute("hri")?.Value, "off", StringComparison.InvariantCultureIgnoreCase);
            return new BarcodeElement(text, align, heightRatio, isHri);
        }

        // Тег QrCode
        public static QrCodeElement ParseQrCodeElement(XElement xElement)
        {
            var text = xElement.Value;
            var align = xElement.Attribute("align")?.Value ?? "center";
            // Size and correction default to normal and medium; any other value is passed on
            // unchecked.
            var size = xElement.Attribute("size")?.Value ?? "normal";
            var correction = xElement.Attribute("correction")?.Value ?? "medium";
            return new QrCodeElement(text, align, size, correction);
        }

        // Тег Logo
        public static LogoElement ParseLogoElement(XElement xElement)
        {
            var code = xElement.Value;
            var align = xElement.Attribute("align")?.Value ?? "center";
            return new LogoElement(code, align);
        }

        // Тег Image
        public static ImageElement ParseImageElement(XElement xElement)
        {
            var code = xElement.Value;
            var align = xElement.Attribute("align")?.Value ?? "center";
            var resizeMode = xElement.Attribute("resizeMode")?.Value ?? "clip";
            return new ImageElement(code, align, resizeMode);
        }
        /// <summary>
        /// Writes the Base64 image text as content and emits align and resizeMode only when
        /// non-empty; ParseImageElement fills the omitted ones with center and clip when reading it
        /// back.
        /// </summary>
        public static XElement ToXElement(ImageElement imageElement)
        {
            var imageElementXml = new XElement("Image", imageElement.ImageAsBase64);
            if (!string.IsNullOrEmpty(imageElement.Align))
                imageElementXml.Add(new XAttribute("align", imageElement.Align));
            if (!string.IsNullOrEmpty(imageElement.ResizeMode))
                imageElementXml.Add(new XAttribute("resizeMode", imageElement.ResizeMode));

            return imageElementXml;
        }
    }
}
