using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Holds the consumables sub-controls; all display work is done by them and the markup.
    /// </summary>
    public class Devices_DisplayDevice_Device_Consumables_ConsumableDisplayCtrl : System.Web.UI.UserControl
    {
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_OtherConsumableCtrl OtherConsumableCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_PaperTrayCtrl PaperTrayCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_OutputBinCtrl OutputBinCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_FinisherRelatedCtrl FinisherRelatedCtrl1;
        protected void Page_Load(object sender, EventArgs e)
	    {
		    
	    }
    }
}
