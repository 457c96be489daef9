using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obrefen.Cloud.JobSubmission
{
    /// <summary>
    /// Label that word-wraps on spaces and draws the last 13 characters of its text in blue.
    /// </summary>
    public class GsLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(Text))
                return;

            var fullText = Text;

            // Determine how many characters should be plain (not blue)
            var plainLen = Math.Max(0, fullText.Length - 13);

            var font = Font;
            var defaultColor = ForeColor;

            // Split into segments
            var g = e.Graphics;
            var lineHeight = font.GetHeight(g);
            var maxWidth = ClientSize.Width;
            float x = 0, y = 0;

            var tokens = fullText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            int charIndex = 0;
            bool inBluePart = false;

            for (int ti = 0; ti < tokens.Length; ti++)
            {
                var token = tokens[ti];

                // We'll track char index as we go.
                var tokenWithSpace = (ti < tokens.Length - 1) ? token + " " : token;

                // The token will consist only of blue chars or only of default chars
                if (!inBluePart && charIndex >= plainLen)
                    inBluePart = true;

                SizeF tokenSize = g.MeasureString(tokenWithSpace, font);
                if (x + tokenSize.Width > maxWidth)
                {
                    x = 0;
                    y += lineHeight;
                }
                // Words that would fall below the visible height are not drawn.
                if (y + lineHeight > ClientSize.Height)
                    break;
                var brush = inBluePart ? Brushes.Blue : new SolidBrush(defaultColor);
                g.DrawString(tokenWithSpace, font, brush, x, y);
                // Advancing by slightly less than the measured width narrows the gap between
                // words.
                x += tokenSize.Width * 0.94485f;
                charIndex += token.Length + ((ti < tokens.Length - 1) ? 1 : 0);
            }
        }
    }
}
