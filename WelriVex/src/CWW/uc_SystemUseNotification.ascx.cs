using System;
using System.Data;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    public class uc_SystemUseNotification : CWWBaseControl
    {
        protected HtmlInputHidden hdnSystemUseNotification;
        protected HtmlGenericControl page_system_use_notification_disable_mask;
        protected HtmlTableCell tdSystemNotificationmessage;
        protected Label lblOK;
        protected Label lblCancel;

        /// <summary>
        /// Button labels are escaped before being assigned to the Label text, because Label renders
        /// its text without HTML encoding.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
                lblOK.Text = SecurityCommon.Escape(Common.GetString("SDE_OK"));
                lblCancel.Text = SecurityCommon.Escape(Common.GetString("SDE_CANCEL"));
        }
    }
}
