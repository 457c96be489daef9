using System.Drawing;

namespace Obrefen.Installer.Platform.Core.UI.Templaes
{
    /// <summary>
    /// Shared divider colour and title, subtitle and body font sizes for wizard screens.
    /// </summary>
    public static class UIConstants
    {
        public static Color DividerColor = Color.FromArgb(255, 175, 175, 175);
        public static Font TitleFont = new System.Drawing.Font("Segue UI", 11.25F);
        public static Font SubtitleFont = new System.Drawing.Font("Segue UI", 9.75F);
        public static Font RegularFont = new System.Drawing.Font("Segue UI", 9F);

    }
}
