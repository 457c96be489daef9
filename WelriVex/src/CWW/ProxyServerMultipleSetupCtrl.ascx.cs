using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using System.Security.Principal;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_ProxyServerMultipleSetupCtrl : CWWConfigSetBaseCtrl
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Binds the children first so both proxy controls hold current data, then lets each write
        /// its own values; this control adds no summary or base call of its own.
        /// </summary>
        public override void GetValues()
        {
            DataBindChildren();
            _ProxyServerCtrl1.GetValues();
            _ProxyServerCtrlWIFIInfra.GetValues();
        }
    }
}
