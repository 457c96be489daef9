using System;
using System.Collections.Generic;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{
    using System.Text;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// Class defined for System Use Notification page.
    /// </summary>
    public class SystemUseNotification : CWWBasePage
    {
        /// <summary>
        /// Maximum length in characters of the custom message after trimming, used in both the
        /// check and the error text. The field is public and not readonly, so other code can change
        /// it at runtime.
        /// </summary>
        public static int MAX_CUSTOM_MESSAGE_LENGTH = 3000;

        protected MasterPageAdmin MasterPage;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table mDefaultMsgTable;
        protected LabeledCheckBox _ChkEnableSystemUseNotification;
        protected System.Web.UI.WebControls.Table CustomMessageSection;
        protected StyledLabel StyledLabelCustomMessage;
        protected Seperator Seperator2;
        protected System.Web.UI.WebControls.TextBox textBoxCustomMessage;
        protected System.Web.UI.WebControls.CustomValidator invalidCustomMessage;
        protected BoundBox mLanguageOption;
        protected BoundBox_Head mLanguageOption_Head;
        protected BoundBox_Body mLanguageOption_Body;
        protected System.Web.UI.WebControls.Table mLanguageOptionTable;
        protected StyledLabel StyledLabel11;
        protected LanguageInput mEnglishTextBox;
        protected LanguageInput mGermanTextBox;
        protected LanguageInput mSpanishTextBox;
        protected LanguageInput mFrenchTextBox;
        protected LanguageInput mItalianTextBox;
        protected LanguageInput mPortugueseTextBox;
        protected LanguageInput mJapaneseTextBox;
        protected System.Web.UI.WebControls.Table TabTable2;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton _BtnSave;
        protected StyledButton _BtnApply;
        protected StyledButton _BtnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The include URL is a script call, not a file path; it uses the checkbox's client ID.
            this.Page.ClientScript.RegisterClientScriptInclude(typeof(string), "disable11", "SetCustomMessageControl( '" + this._ChkEnableSystemUseNotification.ClientID + "')");
            _ChkEnableSystemUseNotification.Attributes.Add("onclick", "SetCustomMessageControl(this.id);");

            if (!IsPostBack)
            {
                this.fillSavedValuesfromDB();
            }
        }

        private void fillSavedValuesfromDB()
        {
            _ChkEnableSystemUseNotification.Checked = GS.gs_systemUseNotifcation;            

            IDictionary<SystemUseNotifyLanguageEnum, Control> messages = new Dictionary<SystemUseNotifyLanguageEnum,Control>(); ;
            SetLanguageOptionsList(messages);

            var dbData = new SystemUseNotifiactionMessageDB(GS.Dsn).getAllMessages();

            foreach (KeyValuePair<SystemUseNotifyLanguageEnum, Control> each in messages)
            {
                // Languages with no stored row keep whatever text their box already holds.
                if (dbData.ContainsKey(each.Key.ToString()))
                {
                    if (each.Value as LanguageInput != null)
                    {
                        ((LanguageInput)each.Value).TextBox.Text = dbData[each.Key.ToString()];
                    }
                }
            }
            // The indexer throws if the custom row is missing, unlike the per-language guard
            // above.
            textBoxCustomMessage.Text = dbData[SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_CUSTOM.ToString()];
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.String), "SetCustomMessageControl", GetJavascript(), false);
        }

        public void BtnSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved, not even the enable flag, when validation fails.
            if (!IsDataInvalid())
            {
                //First save Enable Feature checkbox
                GS.gs_systemUseNotifcation = _ChkEnableSystemUseNotification.Checked;

                // Disabling stores only the flag. The boxes are reloaded from the database, so
                // unsaved edits are discarded.
                if (!_ChkEnableSystemUseNotification.Checked)
                {
                    //Fill TextBoxes from Database.
                    this.fillSavedValuesfromDB();
                    // Apply stays on the page. Save and any other button redirect to tool
                    // administration.
                    if (((StyledButton)sender).ID != "_BtnApply")
                    {
                        Response.Redirect("~/Administration/toolAdmin.aspx");
                    }
                    return;
                }

                SystemUseNotifiactionMessageDB messageDB = new SystemUseNotifiactionMessageDB(GS.Dsn);

                IDictionary<SystemUseNotifyLanguageEnum, Control> messages = new Dictionary<SystemUseNotifyLanguageEnum, Control>();
                SetLanguageOptionsList(messages);

                foreach (KeyValuePair<SystemUseNotifyLanguageEnum, Control> each in messages)
                {
                    var message = ((LanguageInput)each.Value).Text.Trim();
                    SystemUseNotifyLanguageEnum option =
                       (SystemUseNotifyLanguageEnum)Enum.Parse(typeof(SystemUseNotifyLanguageEnum), each.Key.ToString());
                    // A message that fails validation is skipped silently while the other messages
                    // are still saved.
                    if (SecurityCommon.ValidateRequestData(message, SecurityCommon.ObjectDataType.XerExpression))
                        messageDB.saveMessage(option, message);
                }
                if (SecurityCommon.ValidateRequestData(textBoxCustomMessage.Text.Trim(), SecurityCommon.ObjectDataType.AllowSpecialCharacters))
                    messageDB.saveMessage(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_CUSTOM,
                       textBoxCustomMessage.Text.Trim().ToString());

                if (((StyledButton)sender).ID != "_BtnApply")
                {
                    Response.Redirect("~/Administration/toolAdmin.aspx");
                    return;
                }

                //Fill values from Database.
                this.fillSavedValuesfromDB();

            }
        }

        public void tbtnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Administration/toolAdmin.aspx");
        }

        /// <summary>
        /// Emits the client function that disables the custom box and all seven language inputs
        /// while the checkbox is unchecked. Disabled inputs are not posted back.
        /// </summary>
        private string GetJavascript()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            builder.AppendLine("function SetCustomMessageControl(ctrl) {");
            builder.AppendLine("if (!document.getElementById(ctrl).getElementsByTagName('input')[0].checked) {");
            builder.AppendLine("document.getElementById('" + this.textBoxCustomMessage.ClientID + "').disabled='disable'; ");
            builder.AppendLine(mEnglishTextBox.Disabled(true) + ";");
            builder.AppendLine(mFrenchTextBox.Disabled(true) + ";");
            builder.AppendLine(mGermanTextBox.Disabled(true) + ";");
            builder.AppendLine(mItalianTextBox.Disabled(true) + ";");
            builder.AppendLine(mJapaneseTextBox.Disabled(true) + ";");
            builder.AppendLine(mSpanishTextBox.Disabled(true) + ";");
            builder.AppendLine(mPortugueseTextBox.Disabled(true) + ";");
            builder.AppendLine("}");
            builder.AppendLine("else {");
            builder.AppendLine("document.getElementById('" + this.textBoxCustomMessage.ClientID + "').disabled=''; ");
            builder.AppendLine(mEnglishTextBox.Disabled(false) + ";");
            builder.AppendLine(mFrenchTextBox.Disabled(false) + ";");
            builder.AppendLine(mGermanTextBox.Disabled(false) + ";");
            builder.AppendLine(mItalianTextBox.Disabled(false) + ";");
            builder.AppendLine(mJapaneseTextBox.Disabled(false) + ";");
            builder.AppendLine(mSpanishTextBox.Disabled(false) + ";");
            builder.AppendLine(mPortugueseTextBox.Disabled(false) + ";");
            builder.AppendLine("}");
            builder.AppendLine("}");
            builder.AppendLine("</script>");
            return builder.ToString();
        }
        /// <summary>
        /// Insertion order here has to match the regions array in IsDataInvalid, because the two
        /// are paired by index.
        /// </summary>
        private void SetLanguageOptionsList(IDictionary<SystemUseNotifyLanguageEnum, Control> list)
        {
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_ENGLISH, this.mEnglishTextBox);
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_GERMAN, this.mGermanTextBox);
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_SPANISH, this.mSpanishTextBox);
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_FRENCH, this.mFrenchTextBox);
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_ITALIAN, this.mItalianTextBox);
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_PORTUGUESE, this.mPortugueseTextBox);
            list.Add(SystemUseNotifyLanguageEnum.SDN_SYS_USE_NOTIF_JAPANESE, this.mJapaneseTextBox);
        }
        public bool IsDataInvalid()
        {
            bool isInvalidData = false;

            //Get Messages
            IDictionary<SystemUseNotifyLanguageEnum, Control> messages = new Dictionary<SystemUseNotifyLanguageEnum, Control>();
            SetLanguageOptionsList(messages);

            //Check for is enable Checkbox
            if( this._ChkEnableSystemUseNotification.CheckBox.Checked)
            {
                string[] regions = { "SDE_ENGLISH", "SDE_GERMAN", "SDE_SPANISH", "SDE_FRENCH", "SDE_ITALIAN", "SDE_PORTUGUESE", "SDE_JAPANESE" };
                isInvalidData = IsInvalidCustomMessage("SDE_CUSTOM_MESSAGE_DEFAULT");
                int i = 0;
                foreach (var control in messages.Values)
                {
                    // Non-short-circuit OR, so every language input runs its own check and can set
                    // its own error even after an earlier failure.
                    isInvalidData = isInvalidData | ((LanguageInput)control).IsInvalidSystemUseNotificationData(regions[i]);
                    i++;
                }
            }
            return isInvalidData;
        }

        /// <summary>
        /// Returns true for an empty message, for a message longer than the maximum, and for text
        /// rejected by the security check. Only the first two set the validator's error message.
        /// </summary>
        public bool IsInvalidCustomMessage(string language)
        {
            bool isInvalidData = true;

            if (SecurityCommon.ValidateRequestData(textBoxCustomMessage.Text.Trim(), SecurityCommon.ObjectDataType.AllowSpecialCharacters))
            {
                if (textBoxCustomMessage.Text.Trim().Length == 0)
                {
                    this.invalidCustomMessage.IsValid = false;
                    invalidCustomMessage.ErrorMessage = String.Format(LangObject.getStringByEnumName(LangID, "SDE_SYSTEM_NOTIFICATION_FMTSTR1"), getString(language));
                    isInvalidData = true;
                }
                else if (textBoxCustomMessage.Text.Trim().Length > MAX_CUSTOM_MESSAGE_LENGTH)
                {
                    invalidCustomMessage.IsValid = false;
                    invalidCustomMessage.ErrorMessage = String.Format(LangObject.getStringByEnumName(LangID, "SDE_SYSTEM_NOTIFICATION_FMTSTR"), getString(language), MAX_CUSTOM_MESSAGE_LENGTH);                   
                    isInvalidData = true;
                }
                else
                {
                    invalidCustomMessage.IsValid = true;
                    isInvalidData = false;
                }
            }
            return isInvalidData;
        }
    }
}
