using System.Web.UI;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    ///
    /// This class encapsulates the necessary processing to deal with
    /// the icon images available from the Obrefen UI Front End icon set.
    ///
    /// The sprite images available are arranged as:
    /// * each sprite sheet is either 512x384 pixels with 20x20 pixel images at 16px size 
    ///   or it is 512x384 pixels with 40x40 pixel images at 32px size 
    /// * Where filenames are _Light, backgrounds of icons are appropriate for light themes, etc.
    /// 
    /// There are methods to both render the icon as a regular image 20x20 or 40x40, or as a sprite.
    /// From a bandwidth perspective, the sprites are more economical.
    /// </summary>
    internal class Icons
    {
        public enum Pixels
        {
            px16,
            px32
        }

        public enum State
        {
            Enabled,
            Disabled,
            Over
        }

        public enum Matte
        {
            Light,
            Dark
        }

        /// <summary>
        /// Icon values encode row × 100 + column on the sprite sheet. The original set has every
        /// icon in rows 0 to 13, columns 0 to 24 of row 14, and columns 0 to 12 of rows 15 and 16.
        /// Anything else is missing from it.
        /// </summary>
        private static bool OriginalIconAvailable(ButtonTypeIconImage Icon)
        {
            int x = ((int)Icon) / 100;
            int y = ((int)Icon) % 100;

            if (x <= 13) return true;
            if (x == 14 && y <= 24) return true;
            if (x == 15 && y <= 12) return true;
            if (x== 16 && y <= 12) return true;
            return false;
        }

        /// <summary>
        /// Any set other than the three named here falls back to the blue sheets.
        /// </summary>
        private static string IconSpritePath(IconSetType IconSet)
        {
            if (IconSet == IconSetType.Original)
            {
                return "icon_sprites_original";
            }
            else if (IconSet == IconSetType.Blue)
            {
                return "icon_sprites_blue";
            }
            else if (IconSet == IconSetType.Green)
            {
                return "icon_sprites_green";
            }
            else
            {
                return "icon_sprites_blue";
            }
        }

        public static void RenderIcon(HtmlTextWriter writer, Control ctl, ButtonTypeIconImage Icon, State state, Pixels px, Matte matte, IconSetType IconSet)
        {
            RenderIcon(writer, ctl, Icon, state, px, matte, "", IconSet);
        }

        /// <summary>
        /// Writes only attributes, starting with a space; the caller writes "&lt;img" before and
        /// closes the tag after. Values below 100 name single image files, and values of 100 and up
        /// are sprite positions.
        /// </summary>
        public static void RenderIcon(HtmlTextWriter writer, Control ctl, ButtonTypeIconImage Icon, State state, Pixels px, Matte matte, string CssStyle, IconSetType IconSet)
        {
            writer.Write(" align=\"absmiddle\" width=\"");
            writer.Write(px == Pixels.px16 ? "16px" : "32px");
            writer.Write("\" height=\"");
            writer.Write(px == Pixels.px16 ? "16px" : "32px");
            writer.Write("\" border=\"0\" src=\"");

            // as individuals
            if (((int)Icon) < 100)
            {
                writer.Write(WidgetWithSkin.Static_IconBasePath(ctl));
                writer.Write("icon_");
                writer.Write(px == Pixels.px16 ? "16.icon_" : "32.icon_");
                // The enum member's name becomes part of the file name, as in
                // icon_16.icon_<name>_Enabled.png, so renaming a member changes its image path.
                writer.Write(Icon);

                switch (state)
                {
                    case State.Enabled:
                        writer.Write("_Enabled.png\"");
                        break;
                    case State.Disabled:
                        writer.Write("_Disabled.png\"");
                        break;
                    case State.Over:
                        writer.Write("_Over.png\"");
                        break;
                }

                // For single files the extra CSS gets its own style attribute.
                if (CssStyle != null && CssStyle.Length > 0)
                {
                    writer.Write(" style=\"");
                    writer.Write(CssStyle);
                    writer.Write("\"");
                }
            }
            //
            // as part of sprites
            //
            else
            {
                // if the original icon set is selected, but the icon is not available in the original set
                // use the asset from the blue icon set.
                var TrueIconSet = (((IconSet == IconSetType.Original) && !OriginalIconAvailable(Icon)))
                    ? IconSetType.Blue
                    : IconSet;

                // The src is a spacer image, and the icon is drawn as the background of the style
                // attribute.
                writer.Write(WidgetWithSkin.Static_CommonImagePath(ctl));
                writer.Write("s.gif\"");
                writer.Write(" style=\"background: url(");
                writer.Write(WidgetWithSkin.Static_IconBasePath(ctl));
                writer.Write(IconSpritePath(TrueIconSet));
                writer.Write(".Icons");
                writer.Write(px == Pixels.px16 ? "16" : "32");

                switch (matte)
                {
                    case Matte.Light:
                        writer.Write("_Light");
                        break;

                    case Matte.Dark:
                        writer.Write("_Dark");
                        break;
                }

                switch (state)
                {
                    case State.Enabled:
                        writer.Write("_Enabled.png)");
                        break;
                    case State.Disabled:
                        writer.Write("_Disabled.png)");
                        break;
                    case State.Over:
                        // Sprite sheets have no Over variant, so hover uses the enabled sheet.
                        writer.Write("_Enabled.png)");
                        break;
                }

                int x = ((int)Icon) / 100;
                int y = ((int)Icon) % 100;
                // The row sets the vertical offset and the column the horizontal one, with cells
                // of 20px at 16px size and 40px at 32px size. Example: value 1405 at 16px is row
                // 14, column 5, which gives "-100px -280px". At 32px it gives "-200px -560px".
                int yoffset = 0 - (px == Pixels.px16 ? x * 20 : x * 40);    // the yoffset is based on 'x' because if the sheets are laid out 'vertically'
                int xoffset = 0 - (px == Pixels.px16 ? y * 20 : y * 40);

                writer.Write(" "); writer.Write(xoffset);
                writer.Write("px ");
                writer.Write(yoffset);
                writer.Write("px no-repeat;");
        
                // The extra CSS goes inside the same style attribute after the background, so it
                // must be plain declarations and can override the background.
                if (CssStyle != null && CssStyle.Length > 0)
                {
                    writer.Write(" ");
                    writer.Write(CssStyle);
                }
            
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Writes an enabled and a disabled image so they load ahead of use; no Over image is
        /// written. Both are hidden unless the control displays preloaded images. ctl must be a
        /// WidgetWithSkin, or the cast throws.
        /// </summary>
        public static void RenderIconPreload(HtmlTextWriter writer, Control ctl, ButtonTypeIconImage Icon, Pixels px, Matte matte, IconSetType IconSet)
        {
            // as individuals
            if (((int)Icon) < 100)
            {
                // The key for single files includes the icon, so each icon file gets its own key.
                if (ScriptRegistration.IncludePreloadImages(ctl, "Icon" + Icon.ToString() + px.ToString() + matte.ToString()))
                {
                    writer.Write("<img alt=\"\" src=\"");
                    writer.Write(((WidgetWithSkin)ctl).Internal_IconBasePath);
                    writer.Write("icon_");
                    writer.Write(px == Pixels.px16 ? "16.icon_" : "32.icon_");
                    writer.Write(Icon);
                    writer.Write("_Enabled.png\"");
                    if (!((WidgetWithSkin)ctl).Internal_DisplayPreloadedImages)
                        writer.Write(" style=\"display:none;\"");
                    writer.Write(">");
                    writer.Write("<img alt=\"\" src=\"");
                    writer.Write(((WidgetWithSkin)ctl).Internal_IconBasePath);
                    writer.Write("icon_");
                    writer.Write(px == Pixels.px16 ? "16.icon_" : "32.icon_");
                    writer.Write(Icon);
                    writer.Write("_Disabled.png\"");
                    if (!((WidgetWithSkin)ctl).Internal_DisplayPreloadedImages)
                        writer.Write(" style=\"display:none;\"");
                    writer.Write(">");
                }
            }
            //
            // as part of sprites
            //
            else
            {
                // if the original icon set is selected, but the icon is not available in the original set
                // use the asset from the blue icon set.
                var TrueIconSet = (((IconSet == IconSetType.Original) && !OriginalIconAvailable(Icon)))
                    ? IconSetType.Blue
                    : IconSet;

                // This key leaves out the icon, so all icons on one sheet share a single preload
                // key.
                if (ScriptRegistration.IncludePreloadImages(ctl, "IconSprite" + TrueIconSet.ToString() + px.ToString() + matte.ToString()))
                {
                    writer.Write("<img alt=\"\" src=\"");
                    writer.Write(((WidgetWithSkin)ctl).Internal_IconBasePath);
                    writer.Write(IconSpritePath(TrueIconSet));
                    writer.Write(".Icons");
                    writer.Write(px == Pixels.px16 ? "16" : "32");
                    switch (matte)
                    {
                        case Matte.Light:
                            writer.Write("_Light");
                            break;

                        case Matte.Dark:
                            writer.Write("_Dark");
                            break;
                    }
                    writer.Write("_Enabled.png\"");
                    if (!((WidgetWithSkin)ctl).Internal_DisplayPreloadedImages)
                        writer.Write(" style=\"display:none;\"");
                    writer.Write(">");
                    writer.Write("<img alt=\"\" src=\"");
                    writer.Write(((WidgetWithSkin)ctl).Internal_IconBasePath);
                    writer.Write(IconSpritePath(TrueIconSet));
                    writer.Write(".Icons");
                    writer.Write(px == Pixels.px16 ? "16" : "32");
                    switch (matte)
                    {
                        case Matte.Light:
                            writer.Write("_Light");
                            break;

                        case Matte.Dark:
                            writer.Write("_Dark");
                            break;
                    }
                    writer.Write("_Disabled.png\"");
                    if (!((WidgetWithSkin)ctl).Internal_DisplayPreloadedImages)
                        writer.Write(" style=\"display:none;\"");
                    writer.Write(">");
                }
            }
        }

        /// <summary>
        /// Uses the same arithmetic as the sprite position in RenderIcon, returned as a CSS
        /// background-position value. Example: 1405 at 32px gives "-200px -560px".
        /// </summary>
        public static string IconOffset(ButtonTypeIconImage Icon, Pixels px)
        {
            int x = ((int)Icon) / 100;
            int y = ((int)Icon) % 100;
            int yoffset = 0 - (px == Pixels.px16 ? x * 20 : x * 40);    // the yoffset is based on 'x' because if the sheets are laid out 'vertically'
            int xoffset = 0 - (px == Pixels.px16 ? y * 20 : y * 40);

            return xoffset + "px " + yoffset + "px";
        }
    }
}
