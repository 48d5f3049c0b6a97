using System;
using System.Text;

namespace Brarovo.Framework.Common.Text
{
    /// <summary>
    /// Finds encodings by name, the code pages such as cp866 and windows-1251 included.
    /// </summary>
    public static class EncodingsManager
    {
        static EncodingsManager()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// The default is returned for a null, empty or unknown name.
        /// </summary>
        public static Encoding GetEncodingOrDefault(string codePageName, Encoding defaultEncoding)
        {
            if (string.IsNullOrEmpty(codePageName))
                return defaultEncoding;
            try
            {
                return Encoding.GetEncoding(codePageName);
            }
            catch (ArgumentException)
            {
                return defaultEncoding;
            }
        }
    }
}
