/*
 * Removes the printers listed in the session from one device group. On the first load it sets the
 * title. For group 12 only, it also shows the selected printers in the repeater; for other groups
 * the repeater is hidden. On confirm it deletes each membership row and, for group 12, also asks
 * Metering to drop the printers. It then clears the session list, writes an action-log entry and
 * returns to the group page. GetGroupID and GetPrinterIDs redirect instead of returning when their
 * input is missing.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for removeFromGroup.
	/// </summary>
	public class removeFromGroup : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxWarning;
		protected uc_UIDataRepeater uc_UIDataRepeater1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
		public removeFromGroup()
		{
			Page.Init += new System.EventHandler(this.Page_Init);
		}
		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
		}

		protected string GetPrinterIDs()
		{
			string retVal = string.Empty;			// retVal should be comma seperated when calling deleteGroupDevice

			if (ExistsInSession("PrinterIDList"))
			{
				retVal = (GetFromSession<string>("PrinterIDList", false));
			}

			// An empty or absent list redirects to the current group, so a caller only ever gets a
			// non-empty string back. GetGroupID may itself redirect first.
			if (string.IsNullOrEmpty(retVal))
			{
				int groupID = GetGroupID();
				Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + groupID);
			}

			return retVal;
		}

		protected int GetGroupID()
		{
			// With no group ID the user is sent to group 3. Otherwise the string is parsed, and
			// non-numeric text makes Convert.ToInt32 throw.
			if (string.IsNullOrEmpty(GroupID))
			{
				Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + 3);
			}

			return Convert.ToInt32(GroupID);
		}

		protected void btnConfirm_Click(object sender, System.EventArgs e)
		{
			int groupID = GetGroupID();
			string combinedPrinterIDStr = GetPrinterIDs();
			string[] printerIDs = new string[0];

			// Only ',' separates IDs here, so "5,7" deletes printers 5 and 7, one row at a time.
			// Each ID must parse as an integer; a bad one throws mid-loop, and the rows already
			// deleted stay deleted.
			if (!string.IsNullOrEmpty(combinedPrinterIDStr))
			{
				printerIDs = combinedPrinterIDStr.Split(',');
			}

			GroupDB gdb = new GroupDB(GS.Dsn);

			// Remove printers from selected Group but leave in all device group
			for (int i = 0; i < printerIDs.Length; i++)
			{
				gdb.deleteGroupDevice(groupID, Convert.ToInt32(printerIDs[i]));
			}

			// Send this printers to stop in SDEMeterReads if in AMR
			if (12 == groupID)
			{
				Metering amr = new Metering((IGlobalSettings)GS);
				amr.RemovePrnFromAMRGroup(combinedPrinterIDStr, true, this.getRemoteUserAddress(), this.getRemoteUserID());
			}

			// Removing the list means a repeated confirm finds nothing and redirects instead of
			// acting on the same printers again.
			Session.Contents.Remove("PrinterIDList");

			ActionLog.addActionLog((IGlobalSettings)this.GS,
									"SDE_DEVICES",
									"SDE_GROUP",
									"SDE_REMOVE_FROM_GROUP2",
									this.getRemoteUserID(),
									DateTime.Now,
									this.getRemoteUserAddress(),
			                        new String[] { });

			// reloadLeft=true is added only when GS.CWWPro is false. Otherwise the user returns to
			// the group without it.
			if (!GS.CWWPro)
			{
				Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + groupID + "&reloadLeft=true");
				return;
			}

			Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + groupID);
		}

		private void Setup_Page()
		{
			this.MasterPage.Title = LangObject.getString(LangID, "SDE_REMOVE_FROM_GROUP")
				+ ": " +
				Server.HtmlEncode(CompleteGroupName);

            int groupID = Convert.ToInt32(GroupID);
            // Only group 12 lists the selected printers. For other groups the repeater is hidden,
            // and the session list is not read on the first load.
            if (12 == groupID)
            {
                // Load Selected Printers
                string combinedPrinterIDStr = GetPrinterIDs();
                if (!string.IsNullOrEmpty(combinedPrinterIDStr))
                {
                    // Lists joined with '+' are normalised to commas for the repeater; for
                    // example, "5+7" becomes "5,7".
                    combinedPrinterIDStr = combinedPrinterIDStr.Replace('+', ',');
                }
                this.uc_UIDataRepeater1.PrinterIDs = combinedPrinterIDStr;
                this.uc_UIDataRepeater1.Mode = uc_UIDataRepeater.ControlMode.Dlg143_RemoveFromGroup;
            }
            else
            {
                uc_UIDataRepeater1.Visible = false;
            }
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				Setup_Page();
				this.Page.DataBind();
			}
		}
		protected void Page_Init(object sender, EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
		}
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
