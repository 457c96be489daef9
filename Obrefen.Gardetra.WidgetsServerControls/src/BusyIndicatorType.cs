using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Valid values for BusyIndicatorType property.
    /// </summary>
    public enum BusyIndicatorType
    {
        /// <summary>
        /// Standard is 0 and is what an unassigned BusyIndicatorType holds.
        /// </summary>
        Standard        = 0,
        Small           = 1,
        /// <summary>
        /// Each size is its own member, and the Small/Large order within a pair varies: GearLarge 2
        /// comes before GearSmall 3, but ClockFadeSmall 6 before ClockFadeLarge 7.
        /// </summary>
        GearLarge       = 2,
        GearSmall       = 3,
        GearLargeDouble = 4,
        GearSmallDouble = 5,
        ClockFadeSmall  = 6,
        ClockFadeLarge  = 7,
        VistaSmall      = 8,
        VistaLarge      = 9,
        SphereSmall     = 10,
        SphereLarge     = 11,
        FileCopySmall   = 12,
        FileCopyLarge   = 13
    }
}
