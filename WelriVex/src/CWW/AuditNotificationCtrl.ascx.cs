using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_AuditNotificationCtrl : CWWConfigSetTaskBaseCtrl
    {
        #region Private vars
        /// <summary>
        /// Per-request result of the last IsValid call. IsValid resets it to true each time it
        /// runs.
        /// </summary>
        bool valid = true;
        public string existingEmailAddress = "";
        #endregion

        #region Intialization
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            RegisterJavaScript();
            base.OnPreRender(e);
        }
        #endregion

        #region Set and Get Values
        /// <summary>
        /// Copies the task into the controls. A cst_customBodyType outside the four enum values
        /// leaves every note radio unchecked.
        /// </summary>
        public override void SetValues()
        {
            chkNotifyEmail.Checked = this.ConfigSetTask.cst_emailNotificationEnabled;

            if (this.ConfigSetTask.cst_automaticSubject)
                automatic_subject_radio.Checked = true;
            else
                custom_subject_radio.Checked = true;

            this.txtCustomSubject.Text = this.ConfigSetTask.cst_customSubject;
            // The stored comma-separated list becomes one list item per address. An empty or null
            // string gives an empty list.
            this.currentRecipients.DataSource = getEmailAddresses(this.ConfigSetTask.cst_emailAddresses);
            this.currentRecipients.DataTextField = "Text";
            this.currentRecipients.DataValueField = "Value";
            this.currentRecipients.DataBind();
            switch ((EmailCustomNoteType)this.ConfigSetTask.cst_customBodyType)
            {
                case EmailCustomNoteType.None:
                    this.note_none_radio.Checked = true;
                    break;
                case EmailCustomNoteType.Back:
                    this.note_back_radio.Checked = true;
                    break;
                case EmailCustomNoteType.Front:
                    this.note_front_radio.Checked = true;
                    break;
                case EmailCustomNoteType.Replace:
                    this.note_replace_radio.Checked = true;
                    break;
            }

            this.txtEmailBodyContent.Text = this.ConfigSetTask.cst_customBodyText;
            base.SetValues();
        }

        public override void GetValues()
        {
            this.ConfigSetTask.cst_emailNotificationEnabled = chkNotifyEmail.Checked;

            if (custom_subject_radio.Checked)
                this.ConfigSetTask.cst_automaticSubject = false;
            else
                this.ConfigSetTask.cst_automaticSubject = true;

            this.ConfigSetTask.cst_customSubject = txtCustomSubject.Text;

            // The hidden field holds "save" only when the client script has posted the full
            // address list. Otherwise the list box contents stand, which reflect only the items
            // rendered server-side.
            bool addCompleted = dataPosted.Value.Equals("save");
            string strEmailAddresses = allEmailAddresses.Value;
            // The pre-edit recipient list is kept in a public field so that other code can compare
            // it with the saved list.
            existingEmailAddress = emailAddresses(currentRecipients);
            if (!addCompleted)
            {
                strEmailAddresses = emailAddresses(currentRecipients);
            }
            this.ConfigSetTask.cst_emailAddresses = strEmailAddresses.ToString();
            
            // The stored codes are 0 none, 1 front, 2 back, 3 replace. If no radio is checked, the
            // default is 0.
            int bType = 0;
            if (note_none_radio.Checked)
                bType = 0;
            else if (note_front_radio.Checked)
                bType = 1;
            else if (note_back_radio.Checked)
                bType = 2;
            else if (note_replace_radio.Checked)
                bType = 3;

            this.ConfigSetTask.cst_customBodyType = bType;
            this.ConfigSetTask.cst_customBodyText = txtEmailBodyContent.Text;

            base.GetValues();
        }

        /// <summary>
        /// Joins the item values with commas and no spaces. For example, the items a@x and b@y give
        /// "a@x,b@y", and an empty list gives "".
        /// </summary>
        private string emailAddresses(ListBox lstItems)
        {
            string output = "";
            for (int i = 0; i < lstItems.Items.Count; i++)
            {
                if (i != 0) output += ",";
                output += lstItems.Items[i].Value.ToString();
            }
            return output;
        }

        private ListItemCollection getEmailAddresses(string emailAddress)
        {
            ListItemCollection output = new ListItemCollection();

            if ((emailAddress != null) && (emailAddress != ""))
            {
                foreach (string s in emailAddress.Split(','))
                {
                    output.Add(new ListItem(s));
                }
            }
            return output;
        }

        private void RegisterJavaScript()
        {
            // The key check keeps the validation script from being emitted twice when more than
            // one instance is on the page.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("legalEmailAddress"))
            {
                String js = new Common().getEmailAddressValidation();
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "legalEmailAddress", js);
            }
         }

         /// <summary>
         /// Runs all checks rather than stopping at the first failure, so every failing validator
         /// shows its message. The checks apply only while e-mail notification is on.
         /// </summary>
         public bool IsValid()
        {
            valid = true;

            if (chkNotifyEmail.Checked)
            {
                if (custom_subject_radio.Checked && txtCustomSubject.Text.Trim().Length == 0)
                {
                    valid = false;
                    this.customSubjectValidator.IsValid = false;
                    this.customSubjectValidator.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_IF_CUSTOM_SUBJECT"), IconType.Error);
                }

                if (note_back_radio.Checked || note_front_radio.Checked || note_replace_radio.Checked)
                {
                    if (txtEmailBodyContent.Text.Trim().Length == 0)
                    {
                        valid = false;
                        this.customNoteValidator.IsValid = false;
                        this.customNoteValidator.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_IF_CUSTOM_NOTE"), IconType.Error);
                    }
                }

                // The 1024-character limit counts raw length, untrimmed, and applies whichever
                // note option is selected.
                if (txtEmailBodyContent.Text.Length > 1024)
                {
                    valid = false;
                    this.commentTooLong.IsValid = false;
                    this.commentTooLong.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_ADDITIONAL_BODY_TEXT1"), IconType.Error);
                }

                // Recipients are resolved the same way as in GetValues, so the check covers the
                // exact list that will be saved.
                bool addCompleted = dataPosted.Value.Equals("save");
                string strEmailAddresses = allEmailAddresses.Value;
                if (!addCompleted)
                {
                    strEmailAddresses = emailAddresses(currentRecipients);
                }

                if (chkNotifyEmail.Checked && strEmailAddresses.Length == 0)
                {
                    valid = false;
                    this.emailCount.IsValid = false;
                    this.emailCount.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Error);
                }
            }
            return valid;
        }
    #endregion

    }
}
