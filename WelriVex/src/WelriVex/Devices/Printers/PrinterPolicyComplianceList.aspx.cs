using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Data.SqlClient;
using Obrefen.Net.Address;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace WelriVex.Devices.Printers
{
    public class PrinterPolicyComplianceList : CWWBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected BoundBox PrinterPolicyComplianceBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected CWWGridview PrinterPolicyComplianceView;

        /// <summary>
        /// The row handler is attached during init so it is in place before Page_Load binds the
        /// grid.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            PrinterPolicyComplianceView.RowDataBound += new GridViewRowEventHandler(PolicyCompliance_RowDataBound);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            int intPrinterID = 0;
            if (SecurityCommon.ValidateRequestData(out intPrinterID, Request.QueryString["PrinterID"]))
            {
                // The ID is kept at full int range. If validation
                // fails, intPrinterID stays 0 and is still queried.
                intPrinterID = Convert.ToInt32(intPrinterID);
            }


        
            PrinterPolicyComplianceDB objPrinterPolicyComplianceDB = new PrinterPolicyComplianceDB(this.Dsn);
            this.PrinterPolicyComplianceView.DataSource = objPrinterPolicyComplianceDB.GetAllPolicyComplianceForPrinter(intPrinterID);
            this.PrinterPolicyComplianceView.DataBind();




        }




        /// <summary>
        /// Column 1 is written as raw HTML, so both the color code and the percent are escaped
        /// first. For example, a color code of "00FF00" and 85 give a div with background-color
        /// #00FF00 showing "85%".
        /// </summary>
        private void PolicyCompliance_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                PrinterPolicyComplianceMap printerPolicyComplianceMap = (PrinterPolicyComplianceMap)e.Row.DataItem;
                string LogoText = "#" + SecurityCommon.Escape(printerPolicyComplianceMap.ColorCode);
                e.Row.Cells[1].Text = "<div class='ComplianceCell' style='background-color:" + LogoText + "'>" + SecurityCommon.Escape(printerPolicyComplianceMap.CompliancePercent.ToString()) + "%</div>";


            }
        }
    }
}
