using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Valid values for BoxSurroundType property.
    /// </summary>
    public enum BoxSurroundType
    {
        // Select a standard box surround
        AllBoxed                      = 0,
        /// <summary>
        /// The twelve standard surrounds take 0 to 11, and each ForGrid form is its plain form plus
        /// one, e.g. AllBoxed 0, AllBoxedForGrid 1.
        /// </summary>
        AllBoxedForGrid               = 1,
        AllBoxedNoShadow              = 2,
        AllBoxedForGridNoShadow       = 3,
        UnderlineOnly                 = 4,
        UnderlineOnlyForGrid          = 5,
        UnderlineOnly_NoBg            = 6,
        UnderlineOnly_NoBg_MonoHead   = 7,
        NoUnderline                   = 8,
        NoUnderlineForGrid            = 9,
        NoUnderline_NoBg              = 10,
        NoUnderline_NoBg_MonoHead     = 11,

        // Select a box with no content area, or no box at all
        SimpleFloat                =  12,
        SimpleStretch              =  13,
        /// <summary>
        /// Values run 0 to 16 with no gaps across all groups, so the next free number is 17.
        /// </summary>
        NoBox                      =  14,

        //  Select box with visible boundaries on the a urrounding content area
        ContentBoxed               =  15,

        //  Show background of header as boundary with non existing content area
        ShadedHeader               =  16,

        // The names the config-set pages use for these surrounds: a plain or a shadowed (Fancy) box, a sub-box
        // inside a box (TwoLevelCollapsible, underlined head), a box with no frame, a box outlining its content,
        // and a shaded box.
        Boxed                      =  AllBoxed,
        Fancy                      =  AllBoxed,
        TwoLevelCollapsible        =  UnderlineOnly,
        BoxNoFrame                 =  NoBox,
        HighlightOutline           =  ContentBoxed,
        HeadlessShaded             =  ShadedHeader,
        // No surround at all, and a box always drawn with its surround.
        None                       =  NoBox,
        AlwaysSurrounded           =  AllBoxed
    }
}
