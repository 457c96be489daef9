using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class JobAccountingOptionalProperties : CWWBaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Bit flags in order: 0x01 document name, 0x02 owner, 0x04 client machine, 0x08
                // print server. For example, 5 checks document name and client machine.
                Int32 prop = GS.gs_jobAccountingOptionalProperties;

                if ((prop & 0x01) > 0)
                    mDocumentName.Checked = true;
                if ((prop & 0x02) > 0)
                    mDocumentOwner.Checked = true;
                if ((prop & 0x04) > 0)
                    mClientMachineName.Checked = true;
                if ((prop & 0x08) > 0)
                    mPrintServerName.Checked = true;
            }
        }

        public override bool OnApply()
        {
            // The value is rebuilt from zero, so any bits other than these four are cleared on
            // apply.
            Int32 prop = 0x0;

            if (mDocumentName.Checked)
                prop |= 0x01;
            if (mDocumentOwner.Checked)
                prop |= 0x02;
            if (mClientMachineName.Checked)
                prop |= 0x04;
            if (mPrintServerName.Checked)
                prop |= 0x08;

            GS.gs_jobAccountingOptionalProperties = prop;

            return true;
        }
    }
}
