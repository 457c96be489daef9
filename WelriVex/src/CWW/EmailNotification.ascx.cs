using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.DeviceManagement.Data.SQL;
using System.Collections.Generic;
using DataAccess = Obrefen.DeviceManagement.Data.SQL;
using System.Linq;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW {
	/// <summary>
	/// Settings form for the e-mail alert on control changes. The data is kept in the single
	/// EmailNotifications row whose en_NotificationType is 0.
	/// </summary>
	public class EmailNotification : CWWBaseControl {
		#region False - No definition of designer "private controls"
		//Email Notification
		protected System.Web.UI.HtmlControls.HtmlInputHidden allEmailAddresses;
		protected System.Web.UI.HtmlControls.HtmlInputHidden dataPosted;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox _EmailBoundBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.Table Table2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
		protected System.Web.UI.WebControls.CheckBox chkNotifyEmail;
		protected System.Web.UI.WebControls.CustomValidator mCustomValidatorSMNP;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected System.Web.UI.WebControls.TextBox newRecipient;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected System.Web.UI.WebControls.ListBox currentRecipients;
		protected System.Web.UI.WebControls.CustomValidator emailCount;
		protected System.Web.UI.WebControls.CustomValidator emailSend;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDelete;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteAll;
		protected System.Web.UI.WebControls.Image Image2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
		protected System.Web.UI.WebControls.RadioButton automatic_subject_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected System.Web.UI.WebControls.RadioButton custom_subject_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
		protected System.Web.UI.WebControls.TextBox txtCustomSubject;
		protected System.Web.UI.WebControls.CustomValidator customSubjectValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
		protected System.Web.UI.WebControls.RadioButton note_none_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
		protected System.Web.UI.WebControls.RadioButton note_front_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected System.Web.UI.WebControls.RadioButton note_back_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
		protected System.Web.UI.WebControls.RadioButton note_replace_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
		protected System.Web.UI.WebControls.TextBox txtEmailBodyContent;
		protected System.Web.UI.WebControls.CustomValidator customNoteValidator;
		protected System.Web.UI.WebControls.CustomValidator commentTooLong;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton mSaveButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton mCancelButton;
        #endregion

        private const string AUDIT_LOG_DESCRIPTION = "Trellix Embedded Control Changed";

		protected override void OnLoad(EventArgs e) {
            // The handlers are wired here in OnLoad, before base.OnLoad. This means they are
            // attached on every request, including postbacks, which is where the clicks are
            // raised.
            this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);


            // The fields are filled from the database only on the first load. On postbacks they
            // keep their posted values.
            if (!IsPostBack) {
                paintControls();
            }
            base.OnLoad(e);
        }

        private void mCancelButton_Click(object sender, EventArgs e) {
            this.Response.Redirect("~/Administration/toolAdmin.aspx");
        }

        private void mSaveButton_Click(object sender, System.EventArgs e) {
            // Saving happens first and logging second, and the redirect comes last.
            // Response.Redirect ends the request, so nothing placed after it runs.
            if (IsValid()) {
                scrapeControls();
                LogActivity();
                this.Response.Redirect("~/Administration/toolAdmin.aspx");
            }
        }

        private void paintControls() {  

            // If there is no row, the controls keep their markup defaults.
            DataAccess.EmailNotification email = new DataAccess.XDMObjectsDataContext().EmailNotifications.Where(x => x.en_NotificationType == 0).FirstOrDefault();

            if (email == null) {
                return;
            }
            chkNotifyEmail.Checked = email.en_EmailEnabled ?? false;
            if (email.en_AutomaticSubject ?? false) {
                automatic_subject_radio.Checked = true;
            } else {
                custom_subject_radio.Checked = true;
            }

            txtCustomSubject.Text = email.en_CustomSubjectText;

            allEmailAddresses.Value = email.en_EmailAddresses;

            currentRecipients.DataSource = getEmailAddresses(email.en_EmailAddresses);
            currentRecipients.DataTextField = "Text";
            currentRecipients.DataValueField = "Value";
            currentRecipients.DataBind();

            // A null en_CustomNoteType is treated as 0. A value with no matching case leaves every
            // note radio unchecked.
            switch ((EmailCustomNoteType)(email.en_CustomNoteType ?? 0)) {
                case EmailCustomNoteType.NONE:
                    note_none_radio.Checked = true;
                    break;
                case EmailCustomNoteType.BACK:
                    note_back_radio.Checked = true;
                    break;
                case EmailCustomNoteType.FRONT:
                    note_front_radio.Checked = true;
                    break;
                case EmailCustomNoteType.REPLACE:
                    note_replace_radio.Checked = true;
                    break;
            }

            txtEmailBodyContent.Text = email.en_CustomBodyText;
        }

        private void scrapeControls() {
            DataAccess.XDMObjectsDataContext context = new DataAccess.XDMObjectsDataContext();
            DataAccess.EmailNotification emailNotification = context.EmailNotifications.Where(x => x.en_NotificationType == 0).FirstOrDefault();


            // Both branches write the same fields. The only difference is that a missing row is
            // created with type 0 and inserted.
            if (emailNotification == null) {
                emailNotification = new DataAccess.EmailNotification();
                emailNotification.en_EmailEnabled = chkNotifyEmail.Checked;
               

                // The joined recipient string returned here is discarded. The stored addresses
                // come from the hidden field instead.
                emailAddresses(currentRecipients);
                emailNotification.en_EmailAddresses = allEmailAddresses.Value;
                emailNotification.en_AutomaticSubject = automatic_subject_radio.Checked;
                // If the text fails the request-data check, the subject is not written. An
                // existing row keeps its previous subject.
                if (SecurityCommon.ValidateRequestData(txtCustomSubject.Text, SecurityCommon.ObjectDataType.None)) {
                    emailNotification.en_CustomSubjectText = txtCustomSubject.Text;
                }
                // The stored note codes are 0 for none, 1 for front, 2 for back and 3 for replace.
                // They must match the EmailCustomNoteType values read in paintControls.
                int customNoteType = 0;
                if (note_none_radio.Checked) {
                    customNoteType = 0;
                } else if (note_front_radio.Checked) {
                    customNoteType = 1;
                } else if (note_back_radio.Checked) {
                    customNoteType = 2;
                } else if (note_replace_radio.Checked) {
                    customNoteType = 3;
                }
                emailNotification.en_CustomNoteType = customNoteType;

                if (SecurityCommon.ValidateRequestData(txtEmailBodyContent.Text, SecurityCommon.ObjectDataType.None)) {
                    emailNotification.en_CustomBodyText = txtEmailBodyContent.Text;
                }
                emailNotification.en_NotificationType = 0;//zero stands for MC AFee

                context.EmailNotifications.InsertOnSubmit(emailNotification);
            } else {
                emailNotification.en_EmailEnabled = chkNotifyEmail.Checked;
              

                emailAddresses(currentRecipients);
                emailNotification.en_EmailAddresses = allEmailAddresses.Value;
                emailNotification.en_AutomaticSubject = automatic_subject_radio.Checked;
                if (SecurityCommon.ValidateRequestData(txtCustomSubject.Text, SecurityCommon.ObjectDataType.None)) {
                    emailNotification.en_CustomSubjectText = txtCustomSubject.Text;
                }
                int customNoteType = 0;
                if (note_none_radio.Checked) {
                    customNoteType = 0;
                } else if (note_front_radio.Checked) {
                    customNoteType = 1;
                } else if (note_back_radio.Checked) {
                    customNoteType = 2;
                } else if (note_replace_radio.Checked) {
                    customNoteType = 3;
                }
                emailNotification.en_CustomNoteType = customNoteType;

                if (SecurityCommon.ValidateRequestData(txtEmailBodyContent.Text, SecurityCommon.ObjectDataType.None)) {
                    emailNotification.en_CustomBodyText = txtEmailBodyContent.Text;
                }
            }

            // This one submit either inserts the new row or updates the tracked existing row.
            context.SubmitChanges();
        }

        protected override void OnPreRender(EventArgs e) {
            RegisterJavaScript();
            base.OnPreRender(e);
        }

        public void SetValues() {

        }

        public void GetValues() {



        }

        /// <summary>
        /// Item values are joined with commas and no spaces, for example "a@x,b@y". An empty list
        /// gives "".
        /// </summary>
        private string emailAddresses(ListBox lstItems) {
            string emailAddresses = "";

            for (int i = 0; i < lstItems.Items.Count; i++) {
                if (i != 0) {
                    emailAddresses += ",";
                }
                emailAddresses += lstItems.Items[i].Value.ToString();
            }

            return emailAddresses;
        }

        /// <summary>
        /// This splits the stored string on commas. A null or empty string gives an empty
        /// collection, but a stray comma yields an empty item.
        /// </summary>
        private ListItemCollection getEmailAddresses(string emailAddress) {
            ListItemCollection items = new ListItemCollection();

            if ((emailAddress != null) && (emailAddress != "")) {
                string[] addresses = emailAddress.Split(',');

                foreach (string address in addresses) {
                    items.Add(new ListItem(address));
                }
            }

            return items;
        }

        private void RegisterJavaScript() {
            // The validation script block is registered at most once per page, keyed on
            // "legalEmailAddress".
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("legalEmailAddress")) {
                string rexStr;
                Common common = new Common();

                rexStr = common.getEmailAddressValidation();

                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "legalEmailAddress", rexStr);
            }
        }

        bool valid = true;

		/// <summary>
		/// Each failing check sets its own validator, and checking continues after a failure. That
		/// way all errors are reported together.
		/// </summary>
		public bool IsValid() {
            valid = true;

            // The 1024-character limit on the body text applies even when notification is turned
            // off.
            if (txtEmailBodyContent.Text.Length > 1024) {
                valid = false;
                commentTooLong.IsValid = false;
                commentTooLong.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ADDITIONAL_BODY_TEXT1"), IconType.failure);
            }

            if (chkNotifyEmail.Checked) {
                if ((custom_subject_radio.Checked) && (txtCustomSubject.Text.Trim().Length == 0)) {
                    valid = false;
                    customSubjectValidator.IsValid = false;
                    customSubjectValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IF_CUSTOM_SUBJECT"), IconType.failure);
                }
                if (note_back_radio.Checked || note_front_radio.Checked || note_replace_radio.Checked) {
                    if (txtEmailBodyContent.Text.Trim().Length == 0) {
                        valid = false;
                        customNoteValidator.IsValid = false;
                        customNoteValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IF_CUSTOM_NOTE"), IconType.failure);
                    }
                }
                string addresses = allEmailAddresses.Value;
                // The hidden field is trusted only when dataPosted reads "save". Otherwise the
                // recipients are taken from the list box.
                if (!dataPosted.Value.Equals("save")) {
                    addresses = emailAddresses(currentRecipients);
                }
                if (chkNotifyEmail.Checked && addresses.Length == 0) {
                    valid = false;
                    emailCount.IsValid = false;
                    emailCount.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.failure);
                }

                // Enabling alerts requires both an SMTP server and a from address. The error
                // message links to the network settings page.
                if ((GS.gs_smtpServer == null) || (GS.gs_smtpServer.Length == 0) || (GS.gs_smtpFromAddress == null) || (GS.gs_smtpFromAddress.Length == 0)) {
                    valid = false;
                    mCustomValidatorSMNP.IsValid = false;
                    mCustomValidatorSMNP.ErrorMessage = genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\" rel=\"noopener noreferrer\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"), IconType.faultOrAlert);
                }
            }
            return valid;
        }

        private void LogActivity() {
            //Check alerts addresses
            if (!emailAddresses(currentRecipients).ToLower().Equals(allEmailAddresses.Value.ToLower())) {
                List<LogEntryDetailChange> Log = new List<LogEntryDetailChange>();

                Log.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_EMAIL_RECIPIENTS", emailAddresses(currentRecipients), allEmailAddresses.Value));

                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogMcAfeeEmbeddedControlChanges(LogEntrySources.WebUser, this.getRemoteUserID(), Log, this.getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION, 1400);
            }
        }
	}
}
