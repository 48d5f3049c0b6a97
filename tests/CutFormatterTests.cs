/*
 * Checks that CutFormatter writes only what fits in the room left on the line and drops the rest.
 */
using System.Text;
using Brarovo.Framework.Common.Print.TextBlockFormatters;
using Xunit;

namespace Brarovo.Framework.Common.Print.Tests
{
    public class CutFormatterTests
    {
        /// <summary>
        /// Every character is one unit wide; a new line is written as "\n".
        /// </summary>
        private class TextBlock : ITextBlock
        {
            public StringBuilder Text { get; } = new StringBuilder();

            public int GetCharWidth(char c) => 1;

            public void NewLine() => Text.Append('\n');

            public void Append(string text, int startIndex, int count) => Text.Append(text, startIndex, count);
        }

        /// <summary>
        /// Each character is one unit wide. With 28 of 32 used, four units are left. A full line, 4
        /// of 4, starts a new line first. A surrogate pair that does not fit whole is left out, as
        /// after AB from 1 of 4, where one unit remains.
        /// </summary>
        [Theory]
        [InlineData(32, 28, "ABCDEFG", "ABCD")]
        [InlineData(4, 4, "ABCDEFG", "\nABCD")]
        [InlineData(4, 1, "AB\U0001F600", "AB")]
        [InlineData(4, 4, "ABC\U0001F600", "\nABC")]
        public void CutsToRoomLeftWithoutSplittingSurrogatePair(int lineLength, int position, string text, string expected)
        {
            var textBlock = new TextBlock();

            new CutFormatter().Format(textBlock, text, position, lineLength);

            Assert.Equal(expected, textBlock.Text.ToString());
        }
    }
}
