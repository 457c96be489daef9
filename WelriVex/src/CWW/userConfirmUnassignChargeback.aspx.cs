using System;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using System.Web.UI;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW
{
	/// <summary>
	/// Confirmation page for removing a user's chargeback codes; it only builds the two navigation
	/// targets back to the user edit page and never removes anything itself.
	/// </summary>
	public class userConfirmUnassignChargeback : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

		protected System.Web.UI.WebControls.TableRow PageErrorRow;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected System.Web.UI.WebControls.TableRow DeleteWarningRow;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected System.Web.UI.WebControls.TableRow UnusedNoteRow;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteWarning;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;

		#region Event Handlers
	   private Guid _UserID = Guid.Empty;

		protected override void OnInit(EventArgs e)
		{
			if(Request.QueryString["UserId"] != null)
			{
				// The Guid constructor throws on a value that is not a valid Guid, so a malformed
				// UserId fails the request here; a missing UserId leaves Guid.Empty in both URLs.
				_UserID = new Guid(Request.QueryString["UserId"]);
			}

			//build up the query string information for the two buttons (confirm, cancel)
			btnConfirm.NavigateUrl = "~/Administration/UserMngt/userAddEdit.aspx?DeleteChargebacksConfirmed=1&sourcePage=AddChargebackCodes&UserID=" + _UserID.ToString(); ;
			// Both URLs are set in OnInit, before base.OnInit, so they are in place before any
			// later page event renders the buttons; the two differ only in
			// DeleteChargebacksConfirmed (1 or 0).
			btnCancel.NavigateUrl = "~/Administration/UserMngt/userAddEdit.aspx?DeleteChargebacksConfirmed=0&sourcePage=AddChargebackCodes&UserID=" + _UserID.ToString(); ;

			base.OnInit (e);
		}
		#endregion							   
	}
}
