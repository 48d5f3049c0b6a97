using System;

namespace Brarovo.Framework.Common.Print.TextBlockFormatters
{
    /// <summary>
    /// Cuts text to the room left on the line instead of wrapping it, and the part that does not
    /// fit is dropped. Widths use the same units as lineLength and position.
    /// </summary>
    public sealed class CutFormatter: ITextBlockFormatter
    {
        public void Format(ITextBlock textBlock, string text, int position, int lineLength)
        {
            int textWidth = 0;
            int length = 0;
            // The text starts on a fresh line and may use the whole lineLength.
            if(lineLength == position) // Это последний символ строки, можно текст не переносить
            {
                // Если текст не поместится на последней позиции, все равно нужно сделать перенос, 
                // т.к. нельзя вылезать за правую границу ленты
                textBlock.NewLine();

                for(int i = 0; i < text.Length; i++)
                {
                    var charWidth = textBlock.GetCharWidth(text[i]);
                    if(textWidth + charWidth > lineLength)
                    {
                        if(i == 0 || !Char.IsSurrogatePair(text, i - 1))
                        {
                            // вышли за границу строки
                            break;
                        }
                        else
                        {
                            /* если текущий символ находится внутри суррогатной пары, то попадем в этот кусок при четном 
                             * LineLength. Начало суррогатной пары помещается в строку, а конец пары должен перенестись в 
                             * следующую, чтобы не воспринимать его как отдельный символ */
                            length--;
                            break;
                        }
                    }

                    textWidth += charWidth;
                    length++;
                }
            }
            else
            {
                for(int i = 0; i < text.Length; i++)
                {
                    var charWidth = textBlock.GetCharWidth(text[i]);
                    // The room left is lineLength - position. For example, with lineLength 32,
                    // position 28 and width-1 characters, "ABCDEFG" yields "ABCD".
                    if(textWidth + charWidth > lineLength - position)
                    {
                        if(i > 0 && Char.IsSurrogatePair(text, i - 1))
                        {
                            /* если текущий символ находится внутри суррогатной пары, то попадем в этот кусок при нечетном 
                             * LineLength. Начало суррогатной пары помещается в строку, а конец пары должен перенестись в 
                             * следующую, чтобы не воспринимать его как отдельный символ */
                            length--;
                        }

                        // вышли за границу строки
                        break;
                    }

                    textWidth += charWidth;
                    length++;
                }
            }

            // Only the first length characters are appended, and length never ends between the two
            // halves of a surrogate pair.
            textBlock.Append(text, 0, length);
        }
    }
}
