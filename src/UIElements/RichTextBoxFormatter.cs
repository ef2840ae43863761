/*
 * Extension helpers that append runs of formatted text to the end of a RichTextBox. Each append
 * moves an empty selection to the end and inserts there, so text already in the box keeps its own
 * font and colour. The wizard pages build their messages by chaining these calls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeleteSkypeHistory.UIElements
{
    public static class RichTextBoxFormatter
    {
        public const float FONT_SIZE_DEFAULT = 9f;
        public const float FONT_SIZE_BIG = 10f;
        public const float FONT_SIZE_SMALL = 8.5f;
        public const string DEFAULT_FONT_NAME = "Microsoft Sans Serif";

        /// <summary>
        /// Font and colour are set before SelectedText because they apply to the empty selection
        /// and then carry over to the text that replaces it.
        /// </summary>
        public static void Append(this RichTextBox rtf, string text, Font font, Color color)
        {
            rtf.Select(rtf.Text.Length, 0);
            rtf.SelectionFont = font;
            rtf.SelectionColor = color;
            rtf.SelectedText = text;
        }

        public static void AppendNewLine(this RichTextBox rtf)
        {
            rtf.Select(rtf.Text.Length, 0);
            rtf.SelectedText = Environment.NewLine;
        }

        public static void AppendNewLine(this RichTextBox rtf, string text, Font font, Color color)
        {
            text = text + Environment.NewLine;
            rtf.Append(text, font, color);
        }

        public static Font CreateFont(string fontName, float fontSize, FontStyle fontStyle)
        {
            return new Font(fontName, fontSize, fontStyle);
        }
    }
}
