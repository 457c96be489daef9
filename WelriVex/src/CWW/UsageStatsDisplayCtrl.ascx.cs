using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// A wrapper around the statistics control taken from asset config sets.
    /// </summary>
    public class Devices_DisplayDevice_Device_UsageStatistics_UsageStatsDisplayCtrl : System.Web.UI.UserControl
    {
        protected Obrefen.CWW.Devices_ConfigSets_Asset_StatisticsCtrl StatisticsCtrl1;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
