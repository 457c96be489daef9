using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Add/edit page for one chargeback code. With no valid CCID in the query string it adds a new
	/// code, otherwise it edits that code. When codes are synchronised, it only shows them.
	/// </summary>
	public class Administration_JobTracking_ChargebackCodeAddEdit : CWWBasePage
	{
		#region UI Controls

		protected MasterPageAdmin MasterPage;
		
		protected System.Web.UI.WebControls.Table TableErrors;
		protected System.Web.UI.WebControls.TableRow ChargebackDoesNotExistErrorRow;
		protected System.Web.UI.WebControls.Image Image2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;

		protected System.Web.UI.HtmlControls.HtmlGenericControl DisconnectedModeContent;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2 ;
        	protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1 ;
		protected System.Web.UI.WebControls.Table Table1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected System.Web.UI.WebControls.TextBox chargebackNameTextBox;
		protected System.Web.UI.WebControls.CustomValidator validatorName;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected System.Web.UI.WebControls.TextBox chargebackPinTextBox;
		protected System.Web.UI.WebControls.CustomValidator validatorPIN;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected System.Web.UI.WebControls.TextBox descriptionTextBox;
		protected System.Web.UI.WebControls.CustomValidator validatorDescription;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnote;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnote2;


		protected System.Web.UI.HtmlControls.HtmlGenericControl ConnectedModeContent;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1 ;
        	protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2 ;
		protected System.Web.UI.WebControls.Table tableChargebackCode;
		protected System.Web.UI.WebControls.TableRow ChargebackCodeErrorRow;
		protected System.Web.UI.WebControls.Image Image1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblChargebackName;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3 ;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel pinConnLabel;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox4;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4 ;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel descriptionConnLabel;

		#endregion
		#region Page Events
		protected void Page_Load(object sender, EventArgs e)
		{
		    // Subscribed on every request, postbacks included, so the save event is handled on the
		    // postback that raises it.
		    MasterPage.SaveClick += MasterPage_SaveClick;

		    if (!Page.IsPostBack) {
				SetupPage();
		    }
		}
		private void MasterPage_SaveClick(object sender, EventArgs e)
		{	
			// Required-field checks run first, so the manager is never called with an empty name
			// or PIN.
			if (!ValidateUserData())
			{
				return;
			}

			CustomerChargebackCode.Error customerChargebackCodeErrorCode = CustomerChargebackCode.Error.NO_ERROR;

			try {
				if (PageMode == CCPageMode.NewChargebackCode) {
					// Construct new CustomerChargebackCode object
					CustomerChargebackCodeData codeData = new CustomerChargebackCodeData();
					codeData.Name = chargebackNameTextBox.Text.Trim();
					codeData.PIN = chargebackPinTextBox.Text.Trim();
					codeData.Description = descriptionTextBox.Text.Trim();

					// Call Add method in the ChargebackCodeManager class.
					CustomerChargebackCodeManager.getInstance().Add(codeData);

				}
				else if (PageMode == CCPageMode.EditChargebackCode) {
					// A null result means no code was found for the ID, and nothing is saved. The
					// error code stays OK, so the page still redirects.
					CustomerChargebackCode customerChargebackCode = CustomerChargebackCodeManager.getInstance().Get(ChargebackCodeID);
					if (customerChargebackCode != null)  {
						CustomerChargebackCodeData codeData = null;
						customerChargebackCodeErrorCode =  customerChargebackCode.GetData(out codeData);
						
						// A null codeData shows the "does not exist" row. The error code keeps the
						// value GetData returned.
						if (codeData != null) {
                            codeData.Name = chargebackNameTextBox.Text.Trim();
                            codeData.PIN = chargebackPinTextBox.Text.Trim();
							codeData.Description = descriptionTextBox.Text.Trim();
					    
							customerChargebackCodeErrorCode = customerChargebackCode.SetData(codeData);
						}
                        else {
							ChargebackDoesNotExistErrorRow.Visible = true;
						}
					}
				}
			}
			catch (CustomerChargebackCode.CustomerChargebackCodeException exception) {
				// Manager failures thrown as exceptions are turned into the same error codes that
				// SetData returns, so one branch chain reports both.
				customerChargebackCodeErrorCode = exception.Type;
			}

			// Only OK leaves the page. Every other code stays on the form and reaches the log line
			// below.
			if (customerChargebackCodeErrorCode == CustomerChargebackCode.Error.NO_ERROR) {
				Response.Redirect(MasterPage.ReturnURL);
				return;
			}
            else if (customerChargebackCodeErrorCode == CustomerChargebackCode.Error.DUPLICATE_NAME_AND_PIN) {
                validatorName.IsValid = false;
                validatorPIN.IsValid = false;

                // Both validators are marked invalid, but only the name one carries the text, so
                // the message is shown once.
                validatorName.ErrorMessage = getString("SDE_CHARGEBACK_NAME_PIN");
                validatorPIN.ErrorMessage = String.Empty;
            }
            else if (customerChargebackCodeErrorCode == CustomerChargebackCode.Error.DUPLICATE_NAME) {
                validatorName.IsValid = false;
                validatorName.ErrorMessage = getString("SDE_CHARGEBACK_NAME_ALREADY");
            }
			else if (customerChargebackCodeErrorCode == CustomerChargebackCode.Error.DUPLICATE_PIN) {
                validatorPIN.IsValid = false;
                validatorPIN.ErrorMessage = getString("SDE_CHARGEBACK_PIN_ALREADY");
            }

            else if (customerChargebackCodeErrorCode == CustomerChargebackCode.Error.INVALID_DESCRIPTION || customerChargebackCodeErrorCode == CustomerChargebackCode.Error.INVALID_DESCRIPTION)
			{
                validatorDescription.IsValid = false;
                validatorDescription.ErrorMessage = getString("SDE_DESCRIPTION_MUST_NOT");
			}
			else if (MasterPage?.SaveValidator?.ErrorMessage != null)
			{
				MasterPage.SaveValidator.ErrorMessage = MasterPage.genErrorText(getString("SDE_SAVE_ERROR"), IconType.Error);
				MasterPage.SaveValidator.IsValid = false;
			}

			ErrorLog.getInstance().logError(string.Format("Error {0} Chargeback Code: return code = '{1}'",
				(PageMode == CCPageMode.NewChargebackCode) ? "adding" : "updating",
				customerChargebackCodeErrorCode));
		}
		protected bool ValidateUserData(){	
			// Both fields empty gives one required-field message instead of two.
			if( chargebackNameTextBox.Text.Trim().Length ==0 &&  chargebackPinTextBox.Text.Trim().Length ==0){
                validatorName.IsValid = false;
                validatorPIN.IsValid = false;
                validatorName.ErrorMessage = getString("SDE_REQUIRED_FIELD");
                validatorPIN.ErrorMessage = String.Empty;

				return false;			
			}
			
			if ( chargebackNameTextBox.Text.Trim().Length ==0){
                validatorName.IsValid = false;
                validatorName.ErrorMessage = getString("SDE_REQUIRED_FIELD");
                validatorPIN.ErrorMessage = String.Empty;

				return false;			
			}

		
			if (chargebackPinTextBox.Text.Trim().Length == 0)
			{
                validatorPIN.IsValid = false;
                validatorPIN.ErrorMessage = getString("SDE_REQUIRED_FIELD");
                validatorName.ErrorMessage = String.Empty;

				return false;			
			}

			return true;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Guid.Empty when CCID is absent or unparsable. PageMode then treats the request as a new
		/// code, so a bad ID opens the add form rather than an error.
		/// </summary>
		protected Guid ChargebackCodeID {
			get {
				Guid chargebackCodesID = Guid.Empty;

				if ( Request.QueryString.Get("CCID") != null) {
					try {
						chargebackCodesID = new Guid(Request.QueryString.Get("CCID"));		
					}
					catch( ArgumentNullException ) {
						ErrorLog.getInstance().logInfo("ArgumentNullException : " + "Administration_JobTracking_ChargebackCodeAddEdit.ChargebackCodeID does not refer to a valid Guid.");
					}
					catch( FormatException )  {
						ErrorLog.getInstance().logInfo("FormatException : " + "Administration_JobTracking_ChargebackCodeAddEdit.ChargebackCodeID does not refer to a valid Guid.");
					}
					catch( OverflowException ) {
						ErrorLog.getInstance().logInfo("OverflowException : " + "Administration_JobTracking_ChargebackCodeAddEdit.ChargebackCodeID does not refer to a valid Guid.");
					}
				}

				return chargebackCodesID;
			}
		}
		protected CCPageMode PageMode {
			get {
				// Computed from the query string on every access, so the mode stays the same
				// across postbacks without view state.
				return ( ChargebackCodeID == Guid.Empty) ? CCPageMode.NewChargebackCode : CCPageMode.EditChargebackCode;
			}
		}
		#endregion

		protected enum CCPageMode {NewChargebackCode, EditChargebackCode}; 
		protected void SetupPage()
		{
			// When the synchronisation setting is on, codes come from the external server and are
			// shown read-only. Otherwise they are edited here.
			if (GS.gs_SynchCustomersAndChargebackCodesWithXSM) {
				SetupConnectedMode();
			}
			else {
				SetupDisconnectedMode();
			}
		}
		private void SetupConnectedMode()
		{
			ConnectedModeContent.Visible = true;
			// Only the back button is shown, so nothing can be saved in this mode.
			MasterPage.HideButtons = false;
			MasterPage.BackButtonOnly = true;

			CustomerChargebackCodeManager customerChargebackCodeManager = CustomerChargebackCodeManager.getInstance();
			CustomerChargebackCode customerChargebackCode = customerChargebackCodeManager.Get(ChargebackCodeID);
			if (customerChargebackCode != null) {
                MasterPage.Title = getString("SDE_CHARGEBACK_CODE");
				CustomerChargebackCodeData codeData = null;
				customerChargebackCode.GetData(out codeData);
				if (codeData != null) {
					pinConnLabel.Text = codeData.PIN;
					lblChargebackName.Text = codeData.Name;
					descriptionConnLabel.Text = codeData.Description;

					CustomerChargebackCodeAccountData accountData = customerChargebackCodeManager.GetAccountData();
                    if (accountData != null) {
						MasterPage.Title = string.Format(getString("SDE_CHARGEBACK_CODE_FMTSTR"), accountData.GetChargebackCodeWithFieldSeparators(ref codeData));

						CustomerChargebackCodeFieldData[] fieldData = accountData.FieldData;
						StringCollection fieldValues = codeData.FieldValues;

						// fieldData is indexed by the same position as fieldValues. This assumes
						// the account data has at least as many fields as the code has values. For
						// example, 3 values need FieldData[0..2].
						for (int i=0;i<fieldValues.Count ;i++) {
							TableRow tableRow = new TableRow();
							TableCell fieldNameCell = new TableCell();
							TableCell fieldValueCell = new TableCell();

							StyledLabel fieldName = new StyledLabel(fieldData[i].Name);
							fieldName.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.smallBold;

							StyledLabel fieldValue = new StyledLabel(fieldValues[i]);
							Unit width = new Unit("188px");

							fieldNameCell.Style.Add("padding-left","12px");
							fieldNameCell.Style.Add("padding-bottom","8px");
							fieldNameCell.Width = width;

							fieldNameCell.Controls.Add(fieldName);
							fieldValueCell.Controls.Add(fieldValue);

							tableRow.Cells.Add(fieldNameCell);
							tableRow.Cells.Add(fieldValueCell);
							// Rows are built in code and never saved to view state. They exist
							// only for the first render, because SetupPage runs only when the
							// request is not a postback.
							tableChargebackCode.Controls.Add(tableRow);
						}
					}
				}
                else {  
					ChargebackDoesNotExistErrorRow.Visible = true;
				}
			}

		}
		private void SetupDisconnectedMode()
		{
			DisconnectedModeContent.Visible = true;

			MasterPage.BackButtonOnly = false;
			MasterPage.HideButtons = false;
			if (MasterPage?.CancelButton != null) {
			    MasterPage.CancelButton.Text = "SDE_CANCEL";
			}
			if (PageMode == CCPageMode.EditChargebackCode) {
				CustomerChargebackCode customerChargebackCode = CustomerChargebackCodeManager.getInstance().Get(ChargebackCodeID);
				if (customerChargebackCode != null) {
					CustomerChargebackCodeData codeData = null;
					customerChargebackCode.GetData(out codeData);

					if (codeData != null) {
						MasterPage.Title = String.Format(getString("SDE_EDIT_CHARGEBACK_CODE"), codeData.Name);
						chargebackNameTextBox.Text = codeData.Name;
						chargebackPinTextBox.Text = codeData.PIN;
						descriptionTextBox.Text = codeData.Description;
					}
                    else {  
						ChargebackDoesNotExistErrorRow.Visible = true;
					}
				}
			}
            else {
				MasterPage.Title = "SDE_NEW_CHARGEBACK_CODE3";
			}

			//SetTextBoxMaxLength
			chargebackNameTextBox.MaxLength = 545;
			// These limits are enforced only in the browser. Server-side length errors come back
			// from SetData as error codes.
			chargebackPinTextBox.MaxLength = 32;

			descriptionTextBox.TextMode = TextBoxMode.MultiLine;
			// MaxLength is not enforced by browsers on a multi-line textarea, so the keypress
			// script below caps typing at 255 characters. Pasted text is not limited.
			descriptionTextBox.MaxLength = 255;

			string maxLengthScript = "function isMaxLength(txtBox, maxChars){ if (txtBox) return (txtBox.value.length < maxChars); }";
			descriptionTextBox.Attributes.Add("onkeypress", string.Format("return isMaxLength(this,{0});", 255));
			ClientScript.RegisterClientScriptBlock(this.GetType(), "isMaxLength", maxLengthScript, true);

			chargebackNameTextBox.Focus();
		}
	}
}
