/*
 * Shows a credential picker where the user chooses either the system default account or a specific
 * user name, password and domain. It moves those values between the form, a UserCredentialsInfo
 * object, the query string plus session, and the database. The radio handlers and OnPreRender
 * enable the three text boxes only for the specific-account choice, and each change raises
 * SystemDefaultCheckedChanged with the default radio's state. LoadFromDatabase puts a sentinel in
 * the password box so the stored password is not rendered, and LoadToDatabase recognises that
 * sentinel and keeps the stored password. LoadToHiddenFieldvariables and
 * LoadFromHiddenFieldvariables work as a pair across a redirect, passing the password through one
 * session key.
 */
namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Discovery.CWWDB;

    public class uc_UserCredentials : CWWBaseControl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.RadioButton m_SystemDefualtRadioBtn;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel defaultPasswodRadioLablel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel2;
        protected System.Web.UI.WebControls.RadioButton m_SpecificAcRadioBtn;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel16;
        protected System.Web.UI.WebControls.TextBox m_TxtUserName;
        protected System.Web.UI.WebControls.CustomValidator UserNameValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel17;
        protected System.Web.UI.WebControls.TextBox m_TxtPaswords;
        protected System.Web.UI.WebControls.CustomValidator UserPasswordValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel3;
        protected System.Web.UI.WebControls.TextBox m_TxtDomain;
        protected System.Web.UI.WebControls.CustomValidator UserDomainValidator;

        /// <summary>
        /// Sentinel password that LoadFromDatabase puts in the box. ValidateUserInput accepts it,
        /// and LoadToDatabase swaps it back for the stored password, so saving an untouched form
        /// never overwrites the real password with this text.
        /// </summary>
        private const string BOGUS_PASSWORD = "XDZWWRTYUOPPT6Q";
        /// <summary>
        /// Session key shared by LoadToHiddenFieldvariables, which writes the password, and
        /// LoadFromHiddenFieldvariables, which reads and then removes it.
        /// </summary>
        private const string PasswordSessionKey = "uc_UserCredentials.Password";

        /// <summary>
        /// Key for this control's entry in the inherited Events handler list; being static, every
        /// instance uses the same key in its own list.
        /// </summary>
        private static readonly object EventCheckedChanged = new object();

        public delegate void CheckedChangedEventHandler(bool checkedValue);

        public uc_UserCredentials()
        {
        }

        /// <summary>
        /// For page load
        /// </summary>  
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Passes the collapse style straight to the outer box.
        /// </summary>
        public void SetBoundBoxType(CollapseType collapseType)
        {
            Boundbox1.Type = collapseType;
        }

        /// <summary>
        /// Runs after postback event handlers, so the enabled state derived here from the
        /// specific-account radio overrides whatever the radio handlers set; autocomplete is
        /// switched off on the password box at every render.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            m_TxtDomain.Enabled = m_SpecificAcRadioBtn.Checked;
            m_TxtPaswords.Enabled = m_SpecificAcRadioBtn.Checked;
            m_TxtUserName.Enabled = m_SpecificAcRadioBtn.Checked;
            m_TxtPaswords.Attributes.Add("autocomplete", "off");   
        }

        #region "OnInit override"
        /// <summary>
        /// Raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion

        #region "Custome Method"
        /// <summary>
        /// FUNCTION: SystemDefualtRadioBtn_Checked
        ///
        /// DESCRIPTION: Called when the checkbox on the form is checked
        ///
        /// PARAMETERS: sender- Control sending the event, e - data the control is passing
        ///
        /// RETURNS: NA
        ///
        /// </summary>
        public void SystemDefualtRadioBtn_Checked(Object sender, EventArgs e)
        {
            // Disables the account fields immediately, then reports the default radio's current
            // Checked value to subscribers.
            m_TxtDomain.Enabled = false;
            m_TxtPaswords.Enabled = false;
            m_TxtUserName.Enabled = false;
            OnSystemDefaultCheckedChanged(m_SystemDefualtRadioBtn.Checked);
        }//SystemDefualtRadioBtn_Checked

        /// <summary>
        /// FUNCTION: RadioButton1_CheckedChanged
        ///
        /// DESCRIPTION : Called when the checkbox on the form is checked
        ///
        /// PARAMETERS: sender- Control sending the event, e - data the control is passing
        ///
        /// RETURNS: NA
        ///
        /// </summary>
        public void RadioButton1_CheckedChanged(Object sender, EventArgs e)
        {
            m_TxtDomain.Enabled = true;
            m_TxtPaswords.Enabled = true;
            m_TxtUserName.Enabled = true;
            OnSystemDefaultCheckedChanged(m_SystemDefualtRadioBtn.Checked);
        }//RadioButton1_CheckedChanged

        /// <summary>
        /// Handlers are kept in the inherited Events list rather than in a delegate field, so add
        /// and remove go through that list under EventCheckedChanged.
        /// </summary>
        public event CheckedChangedEventHandler SystemDefaultCheckedChanged
        {
            add { Events.AddHandler(EventCheckedChanged, value); }
            remove { Events.RemoveHandler(EventCheckedChanged, value); }
        }

        protected virtual void OnSystemDefaultCheckedChanged(bool checkedValue)
        {
            // The list yields null when nothing has subscribed, so the null check avoids invoking
            // a missing delegate.
            CheckedChangedEventHandler handler = (CheckedChangedEventHandler)Events[EventCheckedChanged];
            if (handler != null)
            {
                handler(checkedValue);
            }
        }

        /// <summary>
        /// Returns true without any checks when the default account is selected. Otherwise each
        /// empty field marks its own validator invalid with a localized message, so all missing
        /// fields are shown at once rather than stopping at the first.
        /// </summary>
        public bool ValidateUserInput()
        {
            bool validDataHere = true;

            if(!m_SystemDefualtRadioBtn.Checked)
            {
                // Because of Trim, a name made only of spaces counts as empty.
                if ((m_TxtUserName == null) || (m_TxtUserName.Text.Trim() == string.Empty))
                {
                    UserNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USERNAME_REQUIRED"), IconType.error);
                        UserNameValidator.IsValid = false;
                    validDataHere = false;
                }
                
                if ((m_TxtDomain == null) || (m_TxtDomain.Text.Trim() == string.Empty))
                {
                    UserDomainValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MACHINE_DOMAIN_NAME1"), IconType.error);
                    UserDomainValidator.IsValid = false;
                    validDataHere = false;
                }

                // A password equal to the sentinel passes, and only an empty or whitespace box
                // fails. Unlike the other two checks, a null box skips this check instead of
                // failing it.
                if ((m_TxtPaswords != null) && (m_TxtPaswords.Text != BOGUS_PASSWORD) && (m_TxtPaswords.Text.Trim() == string.Empty))
                {
                    UserPasswordValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PASSWORD_REQUIRED_FIELD"), IconType.error);
                    UserPasswordValidator.IsValid = false;
                    validDataHere = false;
                }
            }
            return validDataHere;
        }

        /// <summary>
        /// Only for error code 4104 does this show the access-denied message under the user name
        /// and return false; any other code returns true and leaves the validators untouched. For
        /// 4104 with error "x", the message is the localized text, a line break, then "x".
        /// </summary>
        public bool DisplayErrorString(int ErrorCode , string error)
        {
            bool retVal = true;
            if (ErrorCode == 4104)
            {
                string errorCause = LangObject.getString(LangID, "SDE_ACCESS_DENIED_SERVER2");
                if (error.Length > 0)
                    errorCause += "<br> " + error;
                
                UserNameValidator.ErrorMessage = genErrorText(errorCause, IconType.error);
                UserNameValidator.IsValid = false;
                // The other two validators are reset to valid, so only the single access-denied
                // message is shown.
                UserDomainValidator.IsValid = true;
                UserPasswordValidator.IsValid = true;
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Copies all three text boxes whichever radio is selected, so a DEFAULT object still
        /// carries any user name, password and domain that was typed.
        /// </summary>
        public UserCredentialsInfo LoadToUserCredentialsObject()
        {
            UserCredentialsInfo userInfo = new UserCredentialsInfo();

            if (m_SystemDefualtRadioBtn.Checked)
                userInfo.AuthType = AuthTypesEnum.DEFAULT;
            else
                userInfo.AuthType = AuthTypesEnum.USER;

            userInfo.UserName = m_TxtUserName.Text;
            userInfo.UserPasswd = m_TxtPaswords.Text;
            userInfo.UserDomain = m_TxtDomain.Text;

            return userInfo;
        }

        /// <summary>
        /// Sets both radios explicitly because the object gives only one choice, enables the boxes
        /// to match, and finally raises SystemDefaultCheckedChanged so listeners follow the loaded
        /// state.
        /// </summary>
        public void LoadFromUserCredentialsObject(UserCredentialsInfo userInfo)
        {
            if (userInfo.AuthType == AuthTypesEnum.DEFAULT)
            {
                m_SystemDefualtRadioBtn.Checked = true;
                m_SpecificAcRadioBtn.Checked = false;
                m_TxtDomain.Enabled = false;
                m_TxtPaswords.Enabled = false;
                m_TxtUserName.Enabled = false;
            }
            else
            {
                m_SystemDefualtRadioBtn.Checked = false;
                m_SpecificAcRadioBtn.Checked = true;
                m_TxtDomain.Enabled = true;
                m_TxtPaswords.Enabled = true;
                m_TxtUserName.Enabled = true;
            }
            m_TxtUserName.Text = userInfo.UserName;
            m_TxtPaswords.Text = userInfo.UserPasswd;
            // Writing the value attribute as well as Text puts the password into the rendered
            // markup of the box.
            m_TxtPaswords.Attributes["value"] = userInfo.UserPasswd;
            m_TxtDomain.Text = userInfo.UserDomain;        

            OnSystemDefaultCheckedChanged(m_SystemDefualtRadioBtn.Checked);
        }

        /// <summary>
        /// Builds a fragment such as "&amp;CredentialSelection=1&amp;UserName=u&amp;DomainName=d".
        /// retStr starts as null, and string concatenation treats null as empty, so the result
        /// begins with "&amp;".
        /// </summary>
        public string LoadToHiddenFieldvariables()
        {
            string retStr = null;

            if (m_SystemDefualtRadioBtn.Checked)
                retStr += "&CredentialSelection=0";
            else
                retStr += "&CredentialSelection=1";

            // URL-encoding keeps characters such as & or = in a name or domain from breaking the
            // fragment.
            retStr += "&UserName=" + HttpUtility.UrlEncode(m_TxtUserName.Text);
            retStr += "&DomainName=" + HttpUtility.UrlEncode(m_TxtDomain.Text);
            // The password rides in the session, not the redirect URL, where logs and history would keep it.
            Session[PasswordSessionKey] = m_TxtPaswords.Text;

            return retStr;
        }


        public void LoadFromHiddenFieldvariables()
        {

            // Any value other than "0" or "1" leaves both radios as they were.
            string credSelection = this.Page.Request.QueryString["CredentialSelection"];
            if (credSelection != null)
            {
                switch (credSelection)
                {
                    case "0":
                        m_SystemDefualtRadioBtn.Checked = true;
                        break;
                    case "1":
                        m_SpecificAcRadioBtn.Checked = true;
                        break;
                }
            }

            // ASP.NET decodes QueryString values, which undoes the UrlEncode applied when the
            // fragment was built.
            string userName = this.Page.Request.QueryString["UserName"];
            if (userName != null)
                m_TxtUserName.Text = userName;

            string domain = this.Page.Request.QueryString["DomainName"];
            if (domain != null)
                m_TxtDomain.Text = domain;

            string password = Session[PasswordSessionKey] as string;
            // Because the entry is removed right after reading, the password is restored only on
            // the first load after the redirect.
            Session.Remove(PasswordSessionKey);
            if (password != null)
                m_TxtPaswords.Text = password;
        }

        public void LoadFromDatabase(int directoryID)
        {
            // Loads the stored mandatory credentials, then replaces the password with the sentinel
            // so the real one never reaches the form.
            UserCredentialsInfo userInfo =
                new UserCredentialsDB(GS.Dsn)
                .GetUserCredentials(directoryID, (Int64)CredentialType.UserMandatory);
            userInfo.UserPasswd = BOGUS_PASSWORD;
            LoadFromUserCredentialsObject(userInfo);
        }

        /// <summary>
        /// Loads the data into the database. Irrespective of the radio button, this function
        /// will enter the data into the database.
        /// </summary>
        /// <param name="directoryID">The directory to save the credentials for</param>
        /// <returns>The credentials that were saved.</returns>
        /// 
        public UserCredentialsInfo LoadToDatabase(int directoryID)
        {
            // The stored credentials are read first because both branches below copy from them and
            // the scheduler check compares against them.
            UserCredentialsDB userCredsDB = new UserCredentialsDB(GS.Dsn);
            UserCredentialsInfo userInfo = LoadToUserCredentialsObject();
            UserCredentialsInfo oldCreds = userCredsDB.GetUserCredentials(directoryID, (Int64)CredentialType.UserMandatory);

            // For DEFAULT, any typed name, domain and password are replaced with the stored ones,
            // but PrimaryKey is not copied in this branch.
            if (userInfo.AuthType == AuthTypesEnum.DEFAULT)
            {
                //If set to default, keep the user specified
                //authentication fields already stored in
                //the database
                userInfo.UserDomain = oldCreds.UserDomain;
                userInfo.UserName = oldCreds.UserName;
                userInfo.UserPasswd = oldCreds.UserPasswd;
            }
            else if (userInfo.AuthType == AuthTypesEnum.USER)
            {
                // Copying the stored key ties the save to the existing record. A password still
                // equal to the sentinel means it was not edited, so the stored one is restored.
                userInfo.PrimaryKey = oldCreds.PrimaryKey;
                
                //If the user hasn't modified the bogus password
                //in the database then we need to reset it.
                if (userInfo.UserPasswd == BOGUS_PASSWORD)
                    userInfo.UserPasswd = oldCreds.UserPasswd;
            }

            userCredsDB.SetUserCredentials(userInfo, directoryID, (Int64)CredentialType.UserMandatory);
            // Any key below 1 after the save becomes -1 before it reaches the scheduler event and
            // the caller.
            if(userInfo.PrimaryKey < 1)
                userInfo.PrimaryKey = -1;

            // Should only update the credentials if the authentication type is different
            // from what we already have - to avoid conflicts. If you change any other fields
            // the status should be "Modified" so why bother updating when the creds are the same.
            if (oldCreds.AuthType != userInfo.AuthType)
            {
                // Example: switching from USER to DEFAULT creates an event that carries the stored
                // name, domain and password, since the DEFAULT branch copied them from oldCreds.
                // Saving USER over USER with a new password creates no event.
                SchedulerEvent scheduleEvent = new SchedStatusDirectory(GS, directoryID);
                scheduleEvent.UserCredentialID = (int)userInfo.PrimaryKey;
                scheduleEvent.UserName = userInfo.UserName;
                scheduleEvent.UserDomain = userInfo.UserDomain;
                scheduleEvent.UserPassword = userInfo.UserPasswd;
                scheduleEvent.Save();
            }
            return userInfo;
        }

        public bool DeleteUserCredentialsFromDatabase(int directoryID)
        {
            // Deletes the mandatory user credentials for the directory and returns the data
            // layer's result unchanged.
            return new UserCredentialsDB(GS.Dsn).DeleteUserCredentialsByDomainID(directoryID, (Int64)(CredentialType.UserMandatory));
        }
        #endregion
    }
}
