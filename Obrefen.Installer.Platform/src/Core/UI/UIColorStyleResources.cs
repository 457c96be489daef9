using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using Obrefen.Installer.Platform.Core.Properties;

namespace Obrefen.Installer.Platform.Core.UI
{
    public static class UIColorStyleResources
    {
        /// <summary>
        /// Matching is tried exactly first, then with only the first letter upper case. For example
        /// "GREEN" becomes "Green". Null, empty or unknown text falls back to Default. Numeric text
        /// is accepted by Enum.Parse even when it names no member.
        /// </summary>
        public static UIColorStyle GetColorStyle(string colorStyleString)
        {
            try
            {
                return (UIColorStyle)Enum.Parse(typeof(UIColorStyle), colorStyleString);
            }
            catch
            {
                try
                {
                    char[] characters = colorStyleString.ToLower().ToCharArray();
                    // An empty string throws here, and the catch below turns that into Default.
                    characters[0] = Char.ToUpper(characters[0]);
                    return (UIColorStyle)Enum.Parse(typeof(UIColorStyle), new string(characters));
                }
                catch
                {
                    return UIColorStyle.Default;
                }

            }
        }

        /// <summary>
        /// The logo is drawn at 55% of the banner height, with its aspect ratio kept, and sits
        /// right-aligned with equal margins. For example, a height of 60 gives a logo 33 high and a
        /// margin of 13, using integer division of 27 by 2.
        /// </summary>
        public static Bitmap GetTopBannerFromStyle(UIColorStyle colorStyle, Size bannerSize, bool includeLogo)
        {
            Bitmap bitmap = UIColorStyleResources.GetGradient(colorStyle, bannerSize);
            if (includeLogo)
            {
                UIColorStyleInfo colorStyleInfo = UIColorStyleResources.GetColorUIStyleInfo(colorStyle);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Bitmap logoBitmap = colorStyleInfo.LogoBitmap;
                    // Casting to int truncates toward zero, so the height is rounded down.
                    int height = (int)((float)bannerSize.Height * 0.55f);
                    int width = (int)((float)height * ((float)logoBitmap.Width / (float)logoBitmap.Height));
                    int spacing = (bannerSize.Height - height) / 2;
                    Rectangle imgRect = new Rectangle(bannerSize.Width - width - spacing, spacing, width, height);
                    graphics.DrawImage(logoBitmap, imgRect);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// The bottom 15% of the banner is painted white, and the logo is centred in that strip at
        /// 37.5% of the strip's height. This banner always uses the red logo, whatever the colour
        /// style.
        /// </summary>
        public static Bitmap GetSideBannerFromStyle(UIColorStyle colorStyle, Size bannerSize, bool includeLogo)
        {
            Bitmap bitmap = UIColorStyleResources.GetGradient(colorStyle, bannerSize);
            if (includeLogo)
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Bitmap logoBitmap = Resources.Obrefen_Logo_Red_Trademark;
                    // For example, a height of 314 gives a strip of 47, a logo 17 high and a top
                    // margin of 15.
                    int bannerHeight = (int)((float)bannerSize.Height * 0.15f);
                    graphics.FillRectangle(Brushes.White, new Rectangle(0, bannerSize.Height - bannerHeight, bannerSize.Width, bannerHeight));
                    int height = (int)((float)bannerHeight * 0.375f);
                    int width = (int)((float)height * ((float)logoBitmap.Width / (float)logoBitmap.Height));
                    int spacing = (bannerHeight - height) / 2;
                    Rectangle logoRect = new Rectangle((int)((float)bannerSize.Width / 2f - (float)width / 2f), (bannerSize.Height - bannerHeight + spacing), width, height);
                    graphics.DrawImage(logoBitmap, logoRect);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// The caller owns the returned bitmap and must dispose it. A width or height of zero makes
        /// the Bitmap constructor throw.
        /// </summary>
        public static Bitmap GetGradient(UIColorStyle colorStyle, Size gradientSize)
        {
            Bitmap buffer = new Bitmap(gradientSize.Width, gradientSize.Height);
            using (Graphics g = Graphics.FromImage(buffer))
            {
                UIColorStyleInfo colorStyleInfo = UIColorStyleResources.GetColorUIStyleInfo(colorStyle);
                // The gradient runs at 45 degrees from the dark colour to the light colour.
                using (LinearGradientBrush linearBrush = new LinearGradientBrush(new Rectangle(0, 0, gradientSize.Width, gradientSize.Height), colorStyleInfo.DarkGradientColor, colorStyleInfo.LightGradientColor, 45.0f))
                {
                    g.FillRectangle(linearBrush, new Rectangle(0, 0, gradientSize.Width, gradientSize.Height));
                }
            }
            return buffer;
        }

        public static UIColorStyleInfo GetColorUIStyleInfo(UIColorStyle colorStyle)
        {
            UIColorStyleInfo colorStyleInfo = new UIColorStyleInfo();
            switch (colorStyle)
            {
                case UIColorStyle.Default:
                case UIColorStyle.Blue:
                // Any value without its own case, including numeric values that were parsed, gets
                // the blue theme.
                default:
                    colorStyleInfo.DarkGradientColor = Color.FromArgb(21, 95, 187);
                    colorStyleInfo.LightGradientColor = Color.FromArgb(47, 116, 202);
                    colorStyleInfo.IndicatorColor = Color.FromArgb(65, 184, 255);
                    colorStyleInfo.LogoBitmap = Resources.Obrefen_Logo_Trademark;
                    break;
                case UIColorStyle.Green:
                    colorStyleInfo.DarkGradientColor = Color.FromArgb(36, 112, 28);
                    colorStyleInfo.LightGradientColor = Color.FromArgb(62, 133, 43);
                    colorStyleInfo.IndicatorColor = Color.FromArgb(92, 220, 0);
                    colorStyleInfo.LogoBitmap = Resources.Obrefen_Logo_Trademark;
                    break;
                case UIColorStyle.Violet:
                    colorStyleInfo.DarkGradientColor = Color.FromArgb(148, 42, 135);
                    colorStyleInfo.LightGradientColor = Color.FromArgb(174, 63, 150);
                    colorStyleInfo.IndicatorColor = Color.FromArgb(255, 61, 216);
                    colorStyleInfo.LogoBitmap = Resources.Obrefen_Logo_Trademark;
                    break;
                case UIColorStyle.Orange:
                // This style shares the orange colours, and orange is the only theme that uses the
                // reverse logo.
                case UIColorStyle.XSUStyle:
                    colorStyleInfo.DarkGradientColor = Color.FromArgb(162, 67, 27);
                    colorStyleInfo.LightGradientColor = Color.FromArgb(188, 88, 42);
                    colorStyleInfo.IndicatorColor = Color.FromArgb(255, 156, 0);
                    colorStyleInfo.LogoBitmap = Resources.Obrefen_Logo_Trademark_Reverse;
                    break;
                case UIColorStyle.Charcoal:
                    colorStyleInfo.DarkGradientColor = Color.FromArgb(84, 87, 93);
                    colorStyleInfo.LightGradientColor = Color.FromArgb(112, 108, 108);
                    colorStyleInfo.IndicatorColor = Color.FromArgb(157, 164, 179);
                    colorStyleInfo.LogoBitmap = Resources.Obrefen_Logo_Trademark;
                    break;
            }
            return colorStyleInfo;
        }
    }
}
