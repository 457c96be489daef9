using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for uc_config_identity.
    /// </summary>
    public class uc_config_identity : CWWBaseControl
    {
        protected System.Web.UI.WebControls.TableRow tr_txtGroupName;
        protected StyledLabel label_groupName, slGroupNameNote;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidValidationMode;
        protected System.Web.UI.WebControls.TextBox txtGroupName;
        protected System.Web.UI.WebControls.CustomValidator validGroupName;
        protected System.Web.UI.WebControls.TextBox txtOwner;
        protected System.Web.UI.WebControls.CustomValidator validOwner;
        protected System.Web.UI.WebControls.TextBox txtURL;
        protected System.Web.UI.WebControls.CustomValidator validUrl;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.CustomValidator validEmail;
        protected System.Web.UI.WebControls.TextBox txtPhone;
        protected System.Web.UI.WebControls.CustomValidator validPhone;
        protected System.Web.UI.WebControls.TextBox txtLocation;
        protected System.Web.UI.WebControls.CustomValidator validLocation;
        protected System.Web.UI.WebControls.TextBox txtComment;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footMain;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteLabel;
        protected System.Web.UI.WebControls.CustomValidator validComment;
        
        public enum mode
        {
            Default = 0,
            ConfigSet = 1
        };

        private mode m_mode;
        private int m_iValidationMode;
        private string m_groupNameLabel;
        private string m_owner;
        private string m_url;
        private string m_email;
        private string m_phone;
        private string m_location;
        private string m_comment;
        private bool m_groupNameChanged;
        private bool m_showGroupName = true;
        private bool m_enableGroupName = true;
        private bool m_enableComment = true;
        private int m_intTotalWidth = 480;
        private int m_iFootNoteNumber = 1;

        public uc_config_identity()
        {
            Init += new EventHandler(Page_Init);
        }

        public mode Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        private class ConfigIdentitySessionName
        {
           public const string GroupName = "identity_group_name";
           public const string Owner = "identity_owner";
           public const string Url = "identity_url";
           public const string Email = "identity_email";
           public const string Phone = "identity_phone";
           public const string Location = "identity_location";
           public const string Comment = "identity_comment";
        }

        public int Identity
        {
            get
            {
                if (ViewState["uciIdentity"] == null)
                {
                    ViewState["uciIdentity"] = -1;
                }
                return (int)ViewState["uciIdentity"];
            }
            set
            {
                ViewState["uciIdentity"] = value;
            }
        }

        public System.Web.UI.WebControls.CustomValidator ValidGroupName
        {
            get
            {
                return validGroupName;
            }
        }

        public int FootNoteNumber
        {
            get { return m_iFootNoteNumber; }
            set { m_iFootNoteNumber = value; }
        }

        public int TotalWidth
        {
            get { return m_intTotalWidth; }
            set { m_intTotalWidth = value; }
        }

        public bool showGroupName
        {
            get { return m_showGroupName; }
            set { m_showGroupName = value; }
        }

        public bool enableGroupName
        {
            get { return m_enableGroupName; }
            set { m_enableGroupName = value; }
        }

        public int validationMode
        {
            get { return m_iValidationMode; }
            set { m_iValidationMode = value; }
        }

        public bool enableComment
        {
            get { return m_enableComment; }
            set { m_enableComment = value; }
        }

        public string groupNameLabel
        {
            get { return m_groupNameLabel; }
            set { m_groupNameLabel = value; }
        }

        public string groupName
        {
            get { return (string)ViewState["uciGroupName"]; }
            set { ViewState["uciGroupName"] = value; }
        }

        public bool GroupNameChanged
        {
            get { return m_groupNameChanged; }
            set { m_groupNameChanged = value; }
        }

        public string owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        public string url
        {
            get { return m_url; }
            set { m_url = value; }
        }

        public string email
        {
            get { return m_email; }
            set { m_email = value; }
        }

        public string phone
        {
            get { return m_phone; }
            set { m_phone = value; }
        }

        public string location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        public string comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }

        /// <summary>
        /// Reads the entered fields and validates them.
        /// </summary>
        public bool isValid()
        {
            // Compared before groupName is overwritten, so GroupNameChanged records whether the
            // text differs from the value held in view state. It is only ever set to true here,
            // never reset.
            if (txtGroupName.Text.Trim() != groupName)
            {
                GroupNameChanged = true;
            }

            groupName = txtGroupName.Text.Trim();
            m_owner = txtOwner.Text.Trim();
            m_url = txtURL.Text.Trim();
            m_url = m_url.ToLower();
            m_email = txtEmail.Text.Trim();
            m_email = m_email.ToLower();
            m_phone = txtPhone.Text.Trim();
            m_location = txtLocation.Text.Trim();
            m_comment = txtComment.Text.Trim();
            // The comment is cut to 250 characters even though the text box allows 255, so up to 5
            // trailing characters can be dropped silently.
            if (m_comment.Length > 250)
            {
                m_comment = m_comment.Substring(0, 250);
            }

            // Every validator is reset first so errors from an earlier call do not linger; each
            // check below can only turn one off.
            validGroupName.IsValid = true;
            validEmail.IsValid = true;
            validUrl.IsValid = true;
            validOwner.IsValid = true;
            validLocation.IsValid = true;
            validPhone.IsValid = true;
            validComment.IsValid = true;

            // The mode stored on the first load wins over the field, because property values set
            // by the page are not kept across postbacks.
            int iValidation = (ViewState["uciValidationMode"] != null)
                ? (int)ViewState["uciValidationMode"]
                : m_iValidationMode;

            // only check GroupName if validationMode = 1
            if (1 == iValidation)
            {
                if (groupName.Length == 0)
                {
                    validGroupName.ErrorMessage = genErrorText(getString("SDE_PCTREQUIRED_FIELD").Replace("%s", getString(label_groupName.Text)), IconType.error);
                    validGroupName.IsValid = false;
                }
                // An empty name has already failed above; this guard keeps an empty name from also
                // being reported as containing forbidden characters.
                if (!string.IsNullOrEmpty(groupName) && CheckSpecialCharactersIncludingSingleQuote(groupName))
                {
                    validGroupName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIELD_CONTAINS_ONE2"), IconType.error);
                    validGroupName.IsValid = false;
                }
            }
            if (m_url.Length != 0 && !Obrefen.CWW.CWWLib.Common.ValidURL(m_url))
            {
                validUrl.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_URL"), IconType.error);
                validUrl.IsValid = false;
            }
            // check these fields if validationMode > 0
            if (iValidation > 0)
            {
                // An empty e-mail is allowed; only a non-empty value must be well formed.
                if (m_email.Length != 0 && !ValidateEMailAddress(m_email))
                {
                    validEmail.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_EMAIL_ADDRESS1"), IconType.error);
                    validEmail.IsValid = false;
                }

                // Owner, location, phone and comment may be empty, but must not contain any of \ /
                // : * ? " < > |.
                if (CheckSpecialCharacters(m_owner))
                {
                    validOwner.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIELD_CONTAINS_ONE4"), IconType.error);
                    validOwner.IsValid = false;
                }
                if (CheckSpecialCharacters(m_location))
                {
                    validLocation.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIELD_CONTAINS_ONE4"), IconType.error);
                    validLocation.IsValid = false;
                }
                if (CheckSpecialCharacters(m_phone))
                {
                    validPhone.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIELD_CONTAINS_ONE4"), IconType.error);
                    validPhone.IsValid = false;
                }
                if (CheckSpecialCharacters(m_comment))
                {
                    validComment.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIELD_CONTAINS_ONE4"), IconType.error);
                    validComment.IsValid = false;
                }
            }
            // Returns true only when all seven validators pass, so the caller can also see which
            // fields failed.
            return (   validGroupName.IsValid
                    && validEmail.IsValid
                    && validUrl.IsValid
                    && validOwner.IsValid
                    && validLocation.IsValid
                    && validPhone.IsValid
                    && validComment.IsValid
                    );
        }

        /// <summary>
        /// check special characters
        /// </summary>
        private bool CheckSpecialCharacters(string str) 
        {
            // Returns true if the string contains a forbidden character. The string must not be
            // null; isValid always passes trimmed text.
            char[] specialCharacters = "\\/:*?\"<>|".ToCharArray();
            if (str.IndexOfAny(specialCharacters) == - 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// check special characters including single quote (Clone name.)
        /// Set name/Group can have single quote.
        /// </summary>
        private bool CheckSpecialCharactersIncludingSingleQuote(string str)
        {
            char[] specialCharacters = "\\/:*?\"<>|'".ToCharArray();
            if (str.IndexOfAny(specialCharacters) == -1)
            {
                return false;
            }
            return true;
        }


        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // The mode is written both to a hidden field for client script and to view state
                // for the server-side checks on postback.
                hidValidationMode.Value = Convert.ToString(m_iValidationMode);
                ViewState["uciValidationMode"] = m_iValidationMode;

                if (!m_showGroupName)
                {
                    tr_txtGroupName.Visible = false;
                    footMain.Visible = false;
                }
                else
                {
                    if (m_groupNameLabel != null && m_groupNameLabel.Length > 0)
                    {
                        label_groupName.Text = getString(m_groupNameLabel);
                    }
                    if (m_iFootNoteNumber > 0)
                    {
                        slGroupNameNote.Text = "[" + m_iFootNoteNumber.ToString() + "]";
                        noteLabel.Text = "[" + m_iFootNoteNumber.ToString() + "]&nbsp;" + LangObject.getString(LangID, "SDE_FIELD_MUST_BE");
                    }
                    else
                    {
                        footMain.Visible = false;
                    }
                    // The 50 limit applies in default mode; config-set mode raises it to 150
                    // below, which overrides this value.
                    txtGroupName.MaxLength = 50;
                    txtGroupName.Text = groupName;
                    if (!m_enableGroupName)
                    {
                        txtGroupName.Enabled = false;
                    }
                }
                txtOwner.MaxLength = 128;
                txtURL.MaxLength = 128;
                txtEmail.MaxLength = 128;
                txtPhone.MaxLength = 32;
                txtLocation.MaxLength = 128;
                txtOwner.Text = m_owner;
                txtURL.Text = m_url;
                txtEmail.Text = m_email;
                txtPhone.Text = m_phone;
                txtLocation.Text = m_location;
                txtComment.MaxLength = 255;
                txtComment.Text = m_comment;
                if (!m_enableComment)
                {
                    txtComment.Enabled = false;
                }

                if (m_mode == mode.ConfigSet)
                {
                    txtGroupName.MaxLength = 150;
                    // A config set ID from the request replaces any Identity already held in view
                    // state.
                    if (ConfigSetID != null &&
                        ConfigSetID.Length > 0)
                    {
                        Identity = ConfigSetID_int;
                    }

                    // check for read from session
                    if (Identity > 0 && !ReadSession())
                    {
                        // If no row is found, the fields keep the values from the properties
                        // assigned above.
                        using (System.Data.IDataReader dr = new ConfigSetDB(GS.Dsn).Get(Identity))
                        {
                            if (dr != null && dr.Read())
                            {
                                txtGroupName.Text = getDBString(dr, "cs_name");
                                txtOwner.Text = getDBString(dr, "cs_ownerName");
                                txtURL.Text = getDBString(dr, "cs_ownerURL");
                                txtEmail.Text = getDBString(dr, "cs_ownerEmail");
                                txtLocation.Text = getDBString(dr, "cs_ownerLocation");
                                txtPhone.Text = getDBString(dr, "cs_ownerPhone");
                                txtComment.Text = getDBString(dr, "cs_comment");
                            }
                        }
                    }
                } // config set mode
            }
        }

        public override bool OnApply()
        {
            bool bRet = true;

            // Only config-set mode saves anything; in default mode the method returns true without
            // writing.
            if (m_mode == mode.ConfigSet)
            {
                ConfigSetDB config = new ConfigSetDB(Dsn);
                // An Identity of 0 or less, including the default of -1, means a new record. A
                // failed insert makes the method return false.
                if (Identity > 0)
                {
                    // The values saved are the ones captured by isValid, so isValid must run
                    // before OnApply.
                    config.Update(Identity, groupName, owner, url, email, location, phone, comment);
                }
                else
                {
                    Identity = config.Insert(ConfigSetTypeID_int, groupName, owner, url, email, location, phone, comment);
                    if (Identity <= 0)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        public void SetFocusGroupName()
        {
            if (txtGroupName != null)
            {
                SetFocusJS(txtGroupName);
            }
        }
        public void SetFocusOwner()
        {
            SetFocusJS(txtOwner);
        }
        /// <summary>
        /// Restores the entered fields only when the session holds an ID matching the current
        /// ConfigSetID. If the IDs differ, the stale identity values are removed and false is
        /// returned.
        /// </summary>
        private bool ReadSession()
        {
            bool bRet = false;

            if (SecurityCommon.GetFromSessionContainer<string>(Session["ConfigSetID"]) != null)
            {
                if (ConfigSetID.ToString() == SecurityCommon.GetFromSessionContainer<string>(Session["ConfigSetID"]))
                {
                    groupName = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.GroupName]);
                    txtGroupName.Text = groupName;

                    owner = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.Owner]);
                    txtOwner.Text = owner;

                    url = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.Url]);
                    txtURL.Text = url;

                    email = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.Email]);
                    txtEmail.Text = email;

                    location = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.Location]);
                    txtLocation.Text = location;

                    phone = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.Phone]);
                    txtPhone.Text = phone;

                    comment = SecurityCommon.GetFromSessionContainer<string>(Session[ConfigIdentitySessionName.Comment]);
                    txtComment.Text = comment;

                    bRet = true;
                }
                else
                {
                    RemoveSession();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Clears only the identity fields; the ConfigSetID session entry itself is left in place.
        /// </summary>
        public void RemoveSession()
        {
            Session.Remove(ConfigIdentitySessionName.GroupName);
            Session.Remove(ConfigIdentitySessionName.Owner);
            Session.Remove(ConfigIdentitySessionName.Url);
            Session.Remove(ConfigIdentitySessionName.Email);
            Session.Remove(ConfigIdentitySessionName.Location);
            Session.Remove(ConfigIdentitySessionName.Phone);
            Session.Remove(ConfigIdentitySessionName.Comment);
        }

        #region Web Form Designer generated code
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
