/*
 * Shortens text to fit a pixel width by cutting out its middle and putting an ellipsis in its
 * place, measuring with WPF FormattedText. TruncateToWidth returns the text unchanged when it
 * already fits. Otherwise it measures each character separately and passes those widths to
 * TruncateMiddle, which trims characters on both sides of the cut until the running width fits.
 * The backslash and ellipsis widths are measured once and kept in static fields shared by every
 * call. Path mode keeps more leading characters and ends the result with a backslash.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;



namespace App.Text
{
    internal class TextTruncator
    {

        /// <summary>
        /// Zero means not measured yet, so the getter below measures on first use and reuses the
        /// value afterwards.
        /// </summary>
        private static double backslashWidth;

        private static double ellipsisWidth;

        private static double GetBackslashWidth()
        {
            if (backslashWidth == 0) backslashWidth = MeasureText("\\", 12, 1).Width;
            return backslashWidth;
        }

        private static double GetEllipsisWidth()
        {
            if (ellipsisWidth == 0) ellipsisWidth = MeasureText("…", 12, 1).Width;
            return ellipsisWidth;
        }

        /// <summary>
        /// Empty or whitespace text and widths under one pixel give an empty string. All measuring
        /// uses Segoe UI at 12 at one pixel per dip, so maxWidth must be in that scale.
        /// </summary>
        public static string TruncateToWidth(string text, double maxWidth, bool isPath = false)
        {
            if (string.IsNullOrWhiteSpace(text) || maxWidth < 1)
            {
                return string.Empty;
            }
            double[] charWidths = new double[text.Length];
            // Measuring the whole string first avoids measuring each character when no truncation
            // is needed.
            if (MeasureText(text, 12, 1).Width <= maxWidth)
            {
                return text;
            }
            // The total is a sum of separately measured characters, so it need not equal the
            // whole-string width checked above.
            Size textSize = MeasureCharacters(text, 12, ref charWidths);
            return TruncateMiddle(text, charWidths, textSize, maxWidth, isPath);
        }

        private static Size MeasureCharacters(string text, int fontSize, ref double[] charWidths)
        {
            double totalWidth = 0;
            double maxHeight = 0;
            for (int i = 0; i < text.Length; i++)
            {
                Size charSize = MeasureText(text[i].ToString(), fontSize, 1);
                charWidths[i] = charSize.Width;
                totalWidth += charSize.Width;
                if (charSize.Height > maxHeight)
                {
                    maxHeight = charSize.Height;
                }
            }
            return new Size(totalWidth, maxHeight);
        }

        public static string TruncateMiddle(string text, double[] charWidths, Size textSize, double maxWidth, bool isPath = false)
        {
            // In path mode the length and middle thresholds below rise by three, and minLeft keeps
            // at least three leading characters.
            int reserve = isPath ? 3 : 0;
            // Short texts come back unchanged, even when they are wider than maxWidth.
            if (text.Length <= 7 + reserve)
            {
                return text;
            }
            double width = textSize.Width;
            if (isPath && text.Last().Equals('\\'))
            {
                charWidths = SequenceHelpers.Pan(charWidths, 1).ToArray();
                width -= GetBackslashWidth();
            }
            // For an 8-character text without path mode, 8/2 = 4 is raised to 5, so four
            // characters stay before the ellipsis.
            int middle = text.Length / 2;
            if (middle < 5 + reserve && text.Length > 5 + reserve)
                middle = 5 + reserve;
            int leftEnd = middle - 1;
            int rightStart = middle + 1;
            // The first cut drops text[leftEnd] and text[middle]. text[0..leftEnd) stays left of
            // the ellipsis and text[rightStart..] stays right of it.
            width -= charWidths[leftEnd] + charWidths[middle];
            int step = 0;
            width += GetEllipsisWidth();
            int minLeft = isPath ? 3 : 0;
            // Example "abcdefghij": the cut gives "abcd…ghij". Step 1 drops the right side to
            // "abcd…hij". Then the three-character tail moves to the prefix as "abcdefg…", and a
            // left drop gives "abcdef…".
            while (width > maxWidth && leftEnd > minLeft)
            {
                int remaining = charWidths.Length - rightStart;
                // Fewer than four trailing characters are swapped for the same number of prefix
                // characters, leaving nothing after the ellipsis.
                if (remaining < 4)
                {
                    for (int i = 0; i < remaining; i++)
                        width += charWidths[leftEnd + i] - charWidths[(charWidths.Length - 1) - i];


                    leftEnd += remaining;
                    rightStart = charWidths.Length;
                }
                step++;
                // step is already 1 on the first pass, so trimming alternates right, left, right,
                // and so on while both sides still have room.
                if (leftEnd > 4 + reserve && rightStart < charWidths.Length)
                {
                    if (step % 2 == 0)
                    {
                        leftEnd--;
                        width -= charWidths[leftEnd];
                        continue;
                    }
                    width -= charWidths[rightStart];
                    rightStart++;
                    continue;
                }
                if (rightStart < charWidths.Length)
                {
                    width -= charWidths[rightStart];
                    rightStart++;
                    continue;
                }
                leftEnd--;
                width -= charWidths[leftEnd];
            }
            // When the loop stops at minLeft and the text still does not fit, the caller gets an
            // empty string.
            if (width > maxWidth)
            {
                return string.Empty;
            }
            string result = text.Substring(0, leftEnd) + "…" + ((rightStart < charWidths.Length) ? text.Substring(rightStart) : "");
            if (isPath && !result.Last().Equals('\\'))
                result += "\\";
            return result;
        }

        public static Size MeasureText(string text, double fontSize, double pixelsPerDip)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new Size(0, 0);
            }
            FormattedText formattedText = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), fontSize, Brushes.Black, null, TextFormattingMode.Display, pixelsPerDip);

            // The trailing-whitespace width is used so that spaces at the end still count.
            return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
        }
    }
}
