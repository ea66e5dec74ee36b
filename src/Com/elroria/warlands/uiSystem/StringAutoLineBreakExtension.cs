/*
 * Wraps text at spaces so that lines stay near a column limit, after first stripping any existing
 * newlines.
 */
using System;
using System.Text;

namespace com.elroria.warlands.uiSystem
{
    public static class StringAutoLineBreakExtension
    {
        public static string RestrictLineLength(this string value, int lineLength)
        {
            value = value.Replace("\n", string.Empty);
            // Text within the limit, or any non-positive limit, is returned with its newlines
            // removed but no wrapping.
            if(value.Length <= lineLength || lineLength <= 0)
            {
                return value;
            }
            var sb = new StringBuilder(value.Length + (value.Length / lineLength));
            // curCol starts at -1 so the first word never breaks, and it sums word lengths only.
            // With a limit of 4, "ab cd ef" gives 1, then 3, then 3+2 exceeds 4, so a newline goes
            // before ef.
            var curCol = -1;
            foreach(var word in value.Split(' '))
            {
                if(curCol + word.Length > lineLength && curCol != -1)
                {
                    sb.Append('\n');
                    curCol = 0;
                }
                sb.Append(word);
                sb.Append(' ');
                curCol += word.Length;
            }
            return sb.ToString();
        }
    }
}
