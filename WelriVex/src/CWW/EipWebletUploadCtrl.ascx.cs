/*
 * Runs the control that lists the EIP weblets queued for upload on a config set or printer, and
 * drives the upload and delete confirmation flow. Without an EIPUploadedWebletEditMode query value
 * it shows the grid and action menu. There Action_Command stores the checked row IDs in session
 * and redirects to the edit page, which loads this control again in edit mode. In edit mode OnInit
 * picks or creates the target EIPWeblets entry. The import button then saves the posted .weblet
 * file, reads its headers and, for unencrypted files, its description.xml, and copies the results
 * into hidden fields. The confirm button reads those fields back through GetValues, validates
 * them, saves or marks the weblet and redirects to ReturnUrl; printer mode addresses weblets by
 * their index in the Upload-filtered list, config set mode by Guid.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Xml;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.EIPDDK.EIPXMLValidator;
using System.Linq;
using MimeZo.SecurityProvider;
using System.Collections.Generic;
using Obrefen.CWW.Controls;
using System.Web.UI.WebControls;
using System.Text;
using System.Web.UI;
using CaldaNex.Utilities;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Asset_EipWebletUploadCtrl : CWWConfigSetBaseCtrl
    {
        #region Event
        /// <summary>
        /// Hides the base event of the same name. It is raised before the device app list is
        /// reloaded and before the action menu redirects, so the hosting page can react to the
        /// pending change.
        /// </summary>
        public new event EventHandler OnEditChange;
        #endregion Event

        #region Enumerator
        /// <summary>
        /// IDs of the rows checked on the list page, read back from session in Delete mode. They
        /// are Guid strings for config sets and list indexes for printers; the field stays null if
        /// nothing was stored.
        /// </summary>
        List<string> _StoredList;
        /// <summary>
        /// Printer mode only: position of the target weblet within the list filtered to
        /// EIPActionMode Upload, parsed from the EIPWebletsAppID query value.
        /// </summary>
        int _PrinterWebletsID;
        /// <summary>
        /// Config set mode only: Guid parsed from the EIPWebletsAppID query value and used to build
        /// the EIPWeblets being uploaded.
        /// </summary>
        Guid _EipWebletAppID;

        /// <summary>
        /// Values stored in EipActionWeblet. Delete marks a printer weblet for removal when Delete
        /// is confirmed, and grid rows carrying Uploaded are shown disabled.
        /// </summary>
        private const int WebletActionDelete = 0;
        private const int WebletActionUploaded = 1;
        /// <summary>
        /// Upload is set on the printer entry prepared in OnInit; on confirm such an entry keeps
        /// it, while any other entry is switched to UploadTemporarily.
        /// </summary>
        private const int WebletActionUpload = 4;
        private const int WebletActionUploadTemporarily = 5;

        /// <summary>
        /// Edit mode parsed from the EIPUploadedWebletEditMode query value; Cancel checks it to
        /// decide whether the entry being uploaded must be dropped from the list.
        /// </summary>
        private CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode _EIPUploadedWebletMode = EIPUploadedWebletMode.Upload;
        /// <summary>
        /// Action chosen for uploaded weblets. ValidateSave checks the queued list against it, and
        /// Action_Command passes it as the third placeholder of the edit page URL.
        /// </summary>
        public WebletMode EIPUploadedWebletSelectedAction
        {
            get { return _EIPWebletUploadSelectedAction; }
            set { _EIPWebletUploadSelectedAction = value; }
        }
        private WebletMode _EIPWebletUploadSelectedAction = WebletMode.None;

        /// <summary>
        /// Weblet edited in Upload mode, filled by the import, GetValues and confirm handlers. It
        /// stays null on the list page and in Delete mode, so SetValues and GetValues test it
        /// first.
        /// </summary>
        private EIPWeblets _EIPCustomWeblet;
        public bool importSuccess;
        /// <summary>
        /// Set from the uploaded file's headers in GetExtractedWebletFilePath. When true, import
        /// skips description.xml and fills the name from _DLMName instead.
        /// </summary>
        private bool _Encrypted;
        public string ReadError = "";
        /// <summary>
        /// Returns an empty string rather than null when no weblet is being edited.
        /// </summary>
        public string EIPWebletsName => _EIPCustomWeblet != null ? _EIPCustomWeblet.Name : "";

        /// <summary>
        /// Used only to un-escape the text read from description.xml elements.
        /// </summary>
        EIPXML EipXmlInterface = new EIPXML();

        #endregion Enumerator

        #region Constructor

        /// <summary>
        /// Create the Constructor to make initial action
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Hooked in both list and edit mode, so the save validator always checks the queued
            // list against the selected action.
            ValidateSave.ServerValidate += ValidateSave_ServerValidate;
            // The action menu is hidden on the read-only device properties view.
            ActionTable.Visible = (ModeType != ModeType.DeviceProperties);
            // The same query key carries a Guid for config sets and an integer list index for
            // printers. A value that does not parse as the expected type throws a FormatException
            // here.
            if (Request.QueryString["EIPWebletsAppID"] != null
                && Request.QueryString["EIPWebletsAppID"].Length > 0)
            {
                if (IsPrinter == false)
                {
                    _EipWebletAppID = new Guid(Request.QueryString["EIPWebletsAppID"]);
                }
                else
                {
                    _PrinterWebletsID = Convert.ToInt32(Request.QueryString["EIPWebletsAppID"]);
                }
            }
            // Any EIPUploadedWebletEditMode value switches the control to confirm mode: the list
            // panel is replaced by the confirm panel, and Confirm and Test get the mode name as
            // their command argument.
            if (Request.QueryString["EIPUploadedWebletEditMode"] != null)
            {
                _ActionPanel.Visible = false;
                _ConfirmEditPanel.Visible = true;
                _EIPUploadedWebletMode = (CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode)Convert.ToInt32(Request.QueryString["EIPUploadedWebletEditMode"]);

                // The enum name, such as Upload, is what _BtnConfirm_Command later compares in
                // upper case.
                _BtnConfirm.CommandArgument = _EIPUploadedWebletMode.ToString();
                _BtnConfirm.Command += _BtnConfirm_Command;

                _BtnCancel.Command += _BtnCancel_Command;

                _TestBtn.CommandArgument = _EIPUploadedWebletMode.ToString();
                _TestBtn.Command += import_button_click;

                // A fresh upload starts with no stored file, empty hidden fields and the detail
                // fields hidden; import_button_click shows them again after a successful read.
                if (_EIPUploadedWebletMode == CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload)
                {
                    Session["importFile"] = null;
                    _AppName.IsReadOnly = true;
                    _AppVersion.IsReadOnly = true;
                    _Desc.IsReadOnly = true;
                    _Link.IsReadOnly = true;
                    _FileName.IsReadOnly = true;
                    _FilePath.Visible = false;
                    hidAppName.Value = "";
                    hidAppVersion.Value = "";
                    hidAppDesc.Value = "";
                    hidAppLink.Value = "";
                    hidAppFile.Value = "";
                    hidAppPath.Value = "";
                    _AppName.Visible = false;
                    _AppVersion.Visible = false;
                    _Desc.Visible = false;
                    _Link.Visible = false;
                    _FileName.Visible = false;
                    StyledLabelNoteWebletUpload.Visible = false;
                }

                // Reads the same query value as a number to choose which box to show; a value
                // matching neither case leaves both boxes as they are.
                switch (int.Parse(Request.QueryString["EIPUploadedWebletEditMode"].ToString()))
                {
                    case (int)EIPUploadedWebletMode.Delete:
                        _ConfirmBox.Visible = true;

                        // The session key is ConfigSetEIPWebletAppID followed by the config set ID
                        // when editing a config set, otherwise the printer ID, matching the key
                        // Action_Command saves under.
                        if (this.GetFromSession<List<string>>("ConfigSetEIPWebletAppID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)), false) != null)
                        {
                            _StoredList = this.GetFromSession<List<string>>("ConfigSetEIPWebletAppID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)), false);
                        }
                        // When nothing was stored, _StoredList stays null and the count is
                        // formatted as an empty string.
                        _ConfirmLabel.Text = string.Format(getString("SDE_CONFIRM_DELETE_FMTSTR15"), _StoredList?.Count);
                        break;
                    case (int)EIPUploadedWebletMode.Upload:
                        _EIPWebletUploadBox.Visible = true;
                        // Config set weblets are built anew from the Guid on every request.
                        if (IsPrinter == false)
                            _EIPCustomWeblet = new EIPWeblets(_EipWebletAppID, mCommunicationSystem);
                        else
                        {
                            // Only on the first GET, and only when the index is at most the
                            // current count: an Upload entry is appended if the index equals the
                            // count, then the entry at that index is marked WebletActionUpload.
                            // Example: with 2 queued weblets and index 2, a third entry is
                            // appended and marked; with index 1 the existing second entry is
                            // marked.
                            if (!IsPostBack && int.Parse(Request.QueryString["EIPUploadedWebletEditMode"].ToString()) == (int)EIPUploadedWebletMode.Upload &&
                                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)EIPUploadedWebletMode.Upload).Count + 1 > _PrinterWebletsID)
                            {
                                if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)EIPUploadedWebletMode.Upload).Count == _PrinterWebletsID)
                                    SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().Add(new EIPWeblets(mCommunicationSystem) { EIPActionMode = (int)EIPUploadedWebletMode.Upload });
                                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)EIPUploadedWebletMode.Upload)[_PrinterWebletsID].EipActionWeblet = WebletActionUpload;
                            }

                            // On every request, postbacks included, the edited weblet is the entry
                            // at _PrinterWebletsID in the Upload-filtered list; an index past the
                            // end throws ArgumentOutOfRangeException.
                            _EIPCustomWeblet = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)EIPUploadedWebletMode.Upload)[_PrinterWebletsID];
                        }
                        break;
                }
            }
            else
            {
                // List mode: both menu items carry their mode name as command argument and share
                // the Action_Command handler.
                _BtnRefreshList.Click += _BtnRefreshList_Click;

                _BtnUploadWebletApp.CommandArgument = EIPUploadedWebletMode.Upload.ToString();
                _BtnUploadWebletApp.Command += Action_Command;
                _BtnDelete.CommandArgument = EIPUploadedWebletMode.Delete.ToString();
                _BtnDelete.Command += Action_Command;
                // Inside an UpdatePanel these menu items force a full postback rather than a
                // partial one.
                if (ScriptManager.GetCurrent(Page) != null)
                {
                    ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnUploadWebletApp);
                    ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnDelete);
                }
                // Only columns 1 to 4 get localized titles; column 0 keeps its header from markup.
                _EIPWebletUploadGridview.Columns[1].HeaderText = getString("SDE_NAME");
                _EIPWebletUploadGridview.Columns[2].HeaderText = getString("SDE_Enable");
                _EIPWebletUploadGridview.Columns[3].HeaderText = getString("SDE_VERSION");
                _EIPWebletUploadGridview.Columns[4].HeaderText = getString("SDE_FILE");
                _EIPWebletUploadGridview.RowDataBound += _EIPWebletGridview_RowDataBound;
            }
        }

        /// <summary>
        /// Checks the queued uploads against the selected action. None always passes,
        /// UploadTemporarily needs every entry to have a name, and Upload needs a non-blank name
        /// and version. A failure shows the red image with a tooltip for that action.
        /// </summary>
        void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            List<EIPWeblets> Apps = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload);

            switch ((int)this.EIPUploadedWebletSelectedAction)
            {
                case (int)CWWLib.ConfigurationSet.Asset.WebletMode.None:
                    args.IsValid = true;
                    break;
                case (int)CWWLib.ConfigurationSet.Asset.WebletMode.UploadTemporarily:
                    // Only null or empty names fail here; a name made of spaces still passes.
                    args.IsValid = !(from c in Apps where c.Name == "" || c.Name == null select c).Any();
                    actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE");
                    break;
                case (int)CWWLib.ConfigurationSet.Asset.WebletMode.Upload:
                    args.IsValid = !(from c in Apps where (string.IsNullOrEmpty(c.Name) || string.IsNullOrWhiteSpace(c.Name)) || (string.IsNullOrEmpty(c.Version) || string.IsNullOrWhiteSpace(c.Version)) select c).Any();
                    // HasError mirrors the result only for the Upload action.
                    HasError = args.IsValid ? false : true;
                    actionValidatorImage.ToolTip = getString("SDE_ALL_EIP_UPLOADED");
                    break;
            }

            actionValidatorImage.Visible = args.IsValid ? false : true;
        }

        /// <summary>
        /// Raises OnEditChange, saves the admin access settings and then reloads the app list from
        /// the device, in that order.
        /// </summary>
        private void _BtnRefreshList_Click(object sender, EventArgs e)
        {
            OnEditChange(this, EventArgs.Empty);
            SmartConfigSet.SmartSecurity.AdminAccess.Save();
            //loading the app List from Device
            SmartConfigSet.SmartAsset.EIP.LoadAppListFromDevice();
        }
        #endregion Constructor

        #region Override Method

        protected override void OnPreRender(EventArgs e)
        {
            // Rebinding here lets the grid and error label reflect list changes made by event
            // handlers earlier in the same request.
            DataBind();
            base.OnPreRender(e);

            // The separator and Delete item appear only while at least one weblet is queued for
            // upload.
            StyledButton_Seperator2.Visible = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(w => w.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload).Count > 0 ? true : false;
            _BtnDelete.Visible = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(w => w.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload).Count > 0 ? true : false;

            // Labels follow their validators. A failed _UploadCustomValidator shows the error, and
            // import marks _FileValidator invalid on purpose so that _FileSelect shows the ready
            // message.
            _UpdateErrorLabel.Visible = !_UploadCustomValidator.IsValid ? true : false;
            _FileSelect.Visible = !_FileValidator.IsValid ? true : false;

            base.OnPreRender(e);

            // Restores a FileUpload kept in session when the current control has no file name.
            if (Session["importFile"] != null && importFile.PostedFile.FileName == null)
            {
                importFile = (FileUpload)Session["importFile"];
            }
        }

        /// <summary>
        /// This method is used to bind the uploaded weblet data to gridview control
        /// </summary>
        public override void DataBind()
        {
            // The exceptions caught below are logged and swallowed, so base.DataBind at the end
            // still runs.
            try
            {
                _EIPWebletUploadGridview.DataSource = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload);
                _EIPWebletUploadGridview.DataBind();

                // A non-empty ErrorEnum is a resource key for the last EIP error; it shows the
                // error label and hides the action button.
                _ErrorLabel.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0;
                ActionButton.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length == 0;
                if (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0)
                    if (SmartConfigSet.SmartAsset.EIP.ErrorEnum == "SDE_PLEASE_SPECIFY_DEVICE")
                    {
                        Control c = this.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                        StringBuilder sb = new StringBuilder();
                        string _content = "";
                        // The {0} slot is filled with the tab's client-side click script below.
                        sb.Append("<Span style=\"text-decoration:underline;cursor:pointer;\" onclick=\"javascript:{0}\">" + getString("SDE_ADMIN_ACCESS") + "</Span>");
                        if (c != null)
                        {
                            if (c is TabNav_Tab)
                                _content = string.Format(sb.ToString(), ((TabNav_Tab)c).JavaScript_doClick());
                            if (c is TabNav_SubTab)
                                _content = string.Format(sb.ToString(), ((TabNav_SubTab)c).JavaScript_doClick());
                        }
                        else
                        {
                            _content = "&nbsp" + getString("SDE_ADMIN_ACCESS") + "&nbsp";
                        }

                        // The link markup is escaped, put in place of the %adminAccess%
                        // placeholder, and the whole string is decoded for display. The refresh
                        // button is hidden because there is no device to query.
                        _ErrorLabel.Text = SecurityCommon.DecodeHTML(getString("SDE_PLEASE_SPECIFY_DEVICE").Replace("%adminAccess%", SecurityCommon.Escape(_content)));
                        _BtnRefreshList.Visible = false;
                    }
                    else
                        _ErrorLabel.Text = genErrorText(string.Format("{0} ({1})", getString(SmartConfigSet.SmartAsset.EIP.ErrorEnum), getString("SDE_PLEASE_VERIFY_PASSWORD")),CWWLib.IconType.Error);
            }
            catch (SqlException e)
            {
                // Database, argument and format failures while binding only reach the log; the
                // page still renders.
                CWWLib.ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (ArgumentException e)
            {
                CWWLib.ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                CWWLib.ErrorLog.getInstance().logInfo(e.Message);
            }

            base.DataBind();
        }

        /// <summary>
        /// Leaves the edit page. In Upload mode the entry created or fetched in OnInit is first
        /// removed from the list, so an abandoned upload leaves nothing queued.
        /// </summary>
        protected void _BtnCancel_Command(object sender, CommandEventArgs e)
        {
            if (_EIPUploadedWebletMode == CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload)
            {
                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().Remove(_EIPCustomWeblet);
            }

            string strQuery = string.Empty;
            // Return query: with NextDM it targets tab 0, subtab 4 and keeps NextDM; otherwise it
            // targets tab 7. Config sets pass ConfigSetID, printers pass PrinterID and the
            // DeviceEdit mode number.
            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
            {
                strQuery = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true";
            }
            else
            {
                strQuery = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&SelectedTab=7";
            }

            // Without a ReturnUrl there is no redirect and the page simply renders again.
            if (Request.QueryString["ReturnUrl"] != null)
                Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + strQuery);
        }

        /// <summary>
        /// Handles the import button. It saves and inspects the posted file, fills the form fields,
        /// copies them into the weblet and hidden fields, and then validates the result.
        /// </summary>
        protected void import_button_click(object sender, EventArgs e)
        {
            LanguageDictionary LangObject = LanguageDictionary.getInstance(GlobalSettings.getInstance());
            // Also sets _Encrypted and _DLMName. It returns an empty path for encrypted files or
            // after any failure.
            string fileName = GetExtractedWebletFilePath();

            // An encrypted file cannot be opened as a zip, so the name comes from the header and
            // the other fields get the NA text.
            if (_Encrypted)
            {
                _AppName.Value = _DLMName;
                _AppVersion.Value = LangObject.getString(LangID, "NA");
                _Desc.Value = LangObject.getString(LangID, "NA");
                _Link.Value = LangObject.getString(LangID, "NA");
                importSuccess = true;
            }
            else
            {
                // A failure in GetExtractedWebletFilePath has already set the validator invalid,
                // so the XML is not read and importSuccess stays false.
                if (_UploadCustomValidator.IsValid)
                {
                    importSuccess = FetchXMLfile(fileName);
                }

            }

            if (importSuccess)
            {
                // Each value is passed through the language dictionary with its own text as the
                // key. The hidden fields carry the values to the confirm postback, where GetValues
                // copies them back.
                _EIPCustomWeblet.Name = LangObject.getString(LangID, _AppName.Value);
                _EIPCustomWeblet.Version = LangObject.getString(LangID, _AppVersion.Value);
                _EIPCustomWeblet.FileName = LangObject.getString(LangID, _FileName.Value);
                _EIPCustomWeblet.FilePath = LangObject.getString(LangID, _FilePath.Value);
                _EIPCustomWeblet.SupportLink = LangObject.getString(LangID, _Link.Value);
                _EIPCustomWeblet.Description = LangObject.getString(LangID, _Desc.Value);

                hidAppName.Value = LangObject.getString(LangID, _AppName.Value);
                hidAppVersion.Value = LangObject.getString(LangID, _AppVersion.Value);
                hidAppFile.Value = LangObject.getString(LangID, _FileName.Value);
                hidAppPath.Value = LangObject.getString(LangID, _FilePath.Value);
                hidAppLink.Value = LangObject.getString(LangID, _Link.Value);
                hidAppDesc.Value = LangObject.getString(LangID, _Desc.Value);

                _AppName.Visible = true;
                _AppVersion.Visible = true;
                _Desc.Visible = true;
                _Link.Visible = true;
                _FileName.Visible = true;
                StyledLabelNoteWebletUpload.Visible = true;
            }

            //validate if value is empty
            if (_UploadCustomValidator.IsValid == true)
            {
                // All three values empty means nothing usable was selected; any single blank value
                // means the file was read but is incomplete.
                if (String.IsNullOrEmpty(_EIPCustomWeblet.Name)
                    && String.IsNullOrEmpty(_EIPCustomWeblet.Version)
                    && String.IsNullOrEmpty(_EIPCustomWeblet.FileName))
                {
                    //no file is selected to upload return invalid message
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECT_WEBLET_VALIDATE"),CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                else if (String.IsNullOrEmpty(_EIPCustomWeblet.Name)
                    || String.IsNullOrWhiteSpace(_EIPCustomWeblet.Name)
                    || String.IsNullOrEmpty(_EIPCustomWeblet.Version)
                    || String.IsNullOrWhiteSpace(_EIPCustomWeblet.Version)
                    || String.IsNullOrEmpty(_EIPCustomWeblet.FileName)
                    || String.IsNullOrWhiteSpace(_EIPCustomWeblet.FileName))
                {
                    //File may not be in a valid format return invalid message
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"),CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }

            }

            //validate if selected Weblet is ready
            if (_UploadCustomValidator.IsValid == true
                && importFile.HasFiles == true
                && !String.IsNullOrEmpty(importFile.PostedFile.FileName)
                && !String.IsNullOrWhiteSpace(importFile.PostedFile.FileName))
            {
                _FileSelect.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_WEBLET_READY"), CWWLib.IconType.Info);
                _FileValidator.IsValid = false;
            }
        }

        /// <summary>
        /// Handles confirm in both modes; the argument is the mode name set in OnInit, compared in
        /// upper case.
        /// </summary>
        protected void _BtnConfirm_Command(object sender, CommandEventArgs e)
        {
            //validate if value is empty
            if (e.CommandArgument.ToString().ToUpper() == "UPLOAD")
            {
                // Copies the hidden fields into _EIPCustomWeblet, so the checks below see what
                // import stored.
                GetValues();

                if (_UploadCustomValidator.IsValid == true)
                {
                    if (String.IsNullOrEmpty(_EIPCustomWeblet.Name)
                        && String.IsNullOrEmpty(_EIPCustomWeblet.Version)
                        && String.IsNullOrEmpty(_EIPCustomWeblet.FileName))
                    {
                        //no file is selected to upload return invalid message
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECT_WEBLET_VALIDATE"), CWWLib.IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                    else if (String.IsNullOrEmpty(_EIPCustomWeblet.Name)
                        || String.IsNullOrWhiteSpace(_EIPCustomWeblet.Name)
                        || String.IsNullOrEmpty(_EIPCustomWeblet.Version)
                        || String.IsNullOrWhiteSpace(_EIPCustomWeblet.Version)
                        || String.IsNullOrEmpty(_EIPCustomWeblet.FileName)
                        || String.IsNullOrWhiteSpace(_EIPCustomWeblet.FileName))
                    {
                        //File may not be in a valid format return invalid message
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                    else if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload).Any(x => x.EntityID == _EIPCustomWeblet.EntityID && x.Name == _EIPCustomWeblet.Name))
                    {
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_EIP_WEBLET_FMTSTR"), CWWLib.IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                }
            }

            // If any validator on the page failed, nothing is saved or deleted and the page
            // renders again with its errors.
            if (this.Page.IsValid)
            {
                // The FileUpload kept in session is discarded before saving or deleting.
                Session["importFile"] = null;
                switch (e.CommandArgument.ToString().ToUpper())
                {
                    case "UPLOAD":
                        {
                            if (_UploadCustomValidator.IsValid == false)
                            {
                                return;
                            }
                            if (IsPrinter == false)
                            {
                                // Config set weblets are written to temporary storage; printer
                                // weblets stay in the shared list and only get their action value
                                // set.
                                _EIPCustomWeblet.SaveToTemp();
                            }

                            // A printer entry not prepared for upload in OnInit is marked
                            // UploadTemporarily.
                            if (IsPrinter == true && _EIPCustomWeblet.EipActionWeblet != WebletActionUpload)
                            {
                                _EIPCustomWeblet.EipActionWeblet = WebletActionUploadTemporarily;
                            }
                            if (!IsPrinter)
                            {
                                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload);
                            }

                            string strQuery = string.Empty;
                            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                            {
                                strQuery = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true";
                            }
                            else
                            {
                                strQuery = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&SelectedTab=7";
                            }

                            if (Request.QueryString["ReturnUrl"] != null)
                                Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + strQuery);
                            break;
                        }
                    case "DELETE":
                        {
                            // Each stored ID is either a Guid for config sets, removed from
                            // temporary and main storage, or a list index for printers, whose
                            // entry is only marked WebletActionDelete. Because printer entries are
                            // marked rather than removed, the remaining indexes in the loop still
                            // point at the same entries.
                            foreach (string s in _StoredList)
                            {
                                if (IsPrinter == false)
                                {
                                    EIPWeblets.DeleteTempWebletsbyEIPWebletID(new Guid(s));
                                    EIPWeblets.DeleteWeblet(new Guid(s));
                                }
                                else if (IsPrinter == true)
                                {
                                    SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload)[int.Parse(s)].EipActionWeblet = WebletActionDelete;
                                }
                            }

                            if (IsPrinter == false)
                            {
                                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload);
                            }

                            string strQuery = string.Empty;
                            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                            {
                                strQuery = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true";
                            }
                            else
                            {
                                strQuery = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&SelectedTab=7";
                            }

                            if (Request.QueryString["ReturnUrl"] != null)
                                Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + strQuery);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Import the Zip file and check the description.xml in the file
        /// </summary>
        /// <param name="fullFileName">uploadFile.FileName.ToString()</param>
        /// <returns></returns>
        private bool FetchXMLfile(string fullFileName)
        {
            // Returns true once description.xml parses. A missing label or version still returns
            // true but leaves _UploadCustomValidator invalid with an error text.
            bool RepairResult = false;

            //if archive path file is not empty
            if (!String.IsNullOrEmpty(fullFileName) && !String.IsNullOrWhiteSpace(fullFileName))
            {
                try
                {
                    // A file that is not a valid zip throws InvalidDataException, which is caught
                    // below with its own format message.
                    using (ZipArchive archive = ZipFile.OpenRead(fullFileName))
                    {
                        // An entry's Name is its last path segment, so description.xml is found at
                        // any depth and in any letter case.
                        ZipArchiveEntry item = archive.Entries.FirstOrDefault(x => x.Name.Equals("description.xml", StringComparison.OrdinalIgnoreCase));

                        // The first entry's full path supplies the app folder name.
                        String FirstFileName = archive.Entries.FirstOrDefault()?.FullName;

                        if (item != null
                            && item.Length > 0
                            && FirstFileName != String.Empty)
                        {
                            //Get the folder name from this packed zip
                            int indexOflash = FirstFileName.IndexOf('/');
                            string AppFolderName = String.Empty;

                            // Example: a first entry MyApp/description.xml gives AppFolderName
                            // MyApp. A top-level file without a slash, or a path starting with a
                            // slash, leaves it empty.
                            if (indexOflash > 0)
                            {
                                AppFolderName = FirstFileName.Substring(0, indexOflash);
                            }

                            // Strips the extension from the entry name so the base name can be
                            // compared with description, ignoring case.
                            FileInfo fileInfo = new FileInfo(item.Name);
                            String filename = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);

                            if (String.Compare("description", filename, true) == 0)
                            {
                                using (Stream ms = item.Open())
                                {
                                    //check if xml file is valid
                                    bool bIsValid = false;

                                    //load xml file to xmlDocument and validate
                                    XmlDocument ExtractXmlDocument = new XmlDocument();
                                    try
                                    {
                                        XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                                        // DTDs are refused and no resolver is set for external
                                        // resources. A document containing a DTD raises
                                        // XmlException and is reported as unreadable.
                                        xmlReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
                                        xmlReaderSettings.XmlResolver = null;
                                        xmlReaderSettings.ValidationType = ValidationType.Schema;
                                        XmlReader xmlReader = XmlReader.Create(ms, xmlReaderSettings);
                                        ExtractXmlDocument.Load(xmlReader);
                                        bIsValid = true;


                                    }
                                    catch (XmlException)
                                    {
                                        //Invalid XML
                                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_READING_DESCRIPTIONXML1"), CWWLib.IconType.Error);
                                        _UploadCustomValidator.IsValid = false;
                                    }

                                    if (bIsValid == true)
                                    {
                                        // Only the presence of a label element is checked; the
                                        // name shown is the zip's top folder, not the label text.
                                        XmlNodeList xmlResults = ExtractXmlDocument.GetElementsByTagName("label");

                                        if (xmlResults != null && xmlResults.Count > 0)
                                        {
                                            _AppName.Value = AppFolderName;
                                        }
                                        else
                                        {
                                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                                            _UploadCustomValidator.IsValid = false;
                                        }

                                        xmlResults = ExtractXmlDocument.GetElementsByTagName("version");
                                        if (xmlResults != null && xmlResults.Count > 0)
                                        {
                                            // The first version element wins, and its text is
                                            // un-escaped before display.
                                            _AppVersion.Value = EipXmlInterface.DeEscapeXML(xmlResults[0].InnerText);
                                        }
                                        else
                                        {
                                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                                            _UploadCustomValidator.IsValid = false;
                                        }

                                        xmlResults = ExtractXmlDocument.GetElementsByTagName("description");
                                        // Description and support link are optional; when they are
                                        // absent the fields keep their previous values.
                                        if (xmlResults != null && xmlResults.Count > 0)
                                        {
                                            _Desc.Value = EipXmlInterface.DeEscapeXML(xmlResults[0].InnerText);
                                        }

                                        xmlResults = ExtractXmlDocument.GetElementsByTagName("supportlink");
                                        if (xmlResults != null && xmlResults.Count > 0)
                                        {
                                            _Link.Value = EipXmlInterface.DeEscapeXML(xmlResults[0].InnerText);
                                        }

                                        RepairResult = true;

                                    }
                                }
                            }
                            else
                            {
                                //No description.xml found in the source weblet
                                _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                                _UploadCustomValidator.IsValid = false;
                            }
                        }
                        else
                        {
                            //No files found within the source weblet zip.
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // Invalid weblet file
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.FileNotFoundException)
                {
                    // File system failures while opening the archive all report the same not-valid
                    // message.
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.IOException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (UnauthorizedAccessException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (InvalidDataException)
                {
                    // Invalid weblet file
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_FILE_FORMAT_NOT"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
            }
            else
            {
                //Weblet file not found
                _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_NO_ZIP_FILE"), CWWLib.IconType.Error);
                // An empty path, which GetExtractedWebletFilePath returns on any failure or for
                // encrypted files, reports that no zip was produced.
                _UploadCustomValidator.IsValid = false;
            }

            return RepairResult;
        }

        /// <summary>
        /// Method to upload weblet
        /// </summary>
        /// <returns>
        /// Return the path of the zip file converted from the uploaded weblet
        /// </returns>
        string _DLMName = "";
        /// <summary>
        /// Saves the posted .weblet twice under the data folder. The timestamped copy is kept as
        /// FilePath and read for headers, and the Copy file is converted to a zip. Returns the zip
        /// path, or an empty string if the file is encrypted, conversion fails or any check fails.
        /// </summary>
        private string GetExtractedWebletFilePath()
        {
            // The posted file name may include the client's path.
            string weblitFilePath = importFile.PostedFile.FileName;
            string extractFilePath = "";
            string extractZipFilePath = "";
            String Copyname = "";

            if (!String.IsNullOrEmpty(weblitFilePath) && !String.IsNullOrWhiteSpace(weblitFilePath))
            {
                // Keeps the text after the last separator, so C:\apps\scan.weblet becomes
                // scan.weblet.
                string weblitName = weblitFilePath.Substring(weblitFilePath.LastIndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) + 1);

                //if Selected Weblet Content is not empty
                if (importFile.PostedFile != null && importFile.PostedFile.ContentLength > 0)
                {
                    // The check passes when .weblet appears anywhere in the name, not only as the
                    // extension.
                    if (importFile.PostedFile.FileName.Contains(".weblet"))
                    {
                        // create data folder path and save file name.

                        try
                        {
                            // Example: scan.weblet is stored as scan- plus the yyyy_MM_dd_HH_mm_ss
                            // time plus .weblet, so uploads of the same name made in different
                            // seconds get separate files.
                            extractFilePath = Server.MapPath("~/data") + Path.DirectorySeparatorChar + weblitName.Replace(".weblet", "-") + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".weblet";

                            //if a file with the same name exists in AssetEIPFolder then delete it.

                            if (System.IO.File.Exists(extractFilePath))
                            {
                                System.IO.File.Delete(extractFilePath);
                            }

                            importFile.PostedFile.SaveAs(extractFilePath);

                            _FileName.Value = weblitName;
                            _FilePath.Value = extractFilePath.ToString();

                            // Fixed names follow, scan-Copy.weblet and scan.weblet.zip, each
                            // replaced on every upload of the same name.
                            Copyname = Server.MapPath("~/data") + Path.DirectorySeparatorChar + weblitName.Replace(".weblet", "-Copy") + ".weblet";

                            //if a file with the same name exists in AssetEIPFolder then delete it.
                            if (System.IO.File.Exists(Copyname))
                            {
                                System.IO.File.Delete(Copyname);
                            }

                            string zipFilePath = Server.MapPath("~/data") + Path.DirectorySeparatorChar + weblitName + ".zip";

                            //if a file with the same name exists in AssetEIPFolder then delete it.
                            if (System.IO.File.Exists(zipFilePath))
                            {
                                System.IO.File.Delete(zipFilePath);
                            }

                            importFile.PostedFile.SaveAs(Copyname);

                            // The header dictionary supplies the encryption flag and the name used
                            // when the file is encrypted.
                            var dictHeaderInfo = SmartConfigSet.SmartAsset.EIP.GetWebletHeaders(extractFilePath);
                            _Encrypted = Convert.ToBoolean(dictHeaderInfo["_Encrypted"]);
                            _DLMName = dictHeaderInfo["_DLMName"];

                            if (_Encrypted == false)
                            {
                                // Only unencrypted weblets are converted, and the zip path is
                                // returned only when the conversion reports success.
                                if (new WebletToZipUtil().Convert(Copyname, zipFilePath))
                                {
                                    extractZipFilePath = zipFilePath;
                                }
                                else
                                {
                                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CONVERTING_WEBLET"), CWWLib.IconType.Error);
                                    _UploadCustomValidator.IsValid = false;
                                }
                            }

                        }
                        catch (HttpException)
                        {
                            // Failures in path mapping, saving or deleting all share the
                            // extracting-file message.
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (ArgumentException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (DirectoryNotFoundException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (IOException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (NotSupportedException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                    }
                    else
                    {
                        //Selected File is not a weblet
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                        // The file name lacks .weblet.
                        _UploadCustomValidator.IsValid = false;
                    }
                }
                else
                {
                    //Selected File is Empty
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    // No posted file, or a posted file with zero content length.
                    _UploadCustomValidator.IsValid = false;
                }
            }
            else
            {
                //No selected File Path
                _UpdateErrorLabel.Text = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), CWWLib.IconType.Error);
                // No file was chosen.
                _UploadCustomValidator.IsValid = false;
            }

            return extractZipFilePath;
        }

        /// <summary>
        /// This method is used to run when user clicks on an action menu item.
        /// Delete without any checked weblet shows an error message,
        /// otherwise the edit webpage is opened for the selected weblets and action.
        /// <param name="sender">list of values and order</param>
        /// <param name="e">Actions to be used when doing some task</param>
        /// </summary>
        protected void Action_Command(object sender, CommandEventArgs e)
        {
            // Delete needs at least one checked row; Upload needs none.
            if (_HidSelectedWebletUploads.Value == "" && e.CommandArgument.ToString().ToUpper() != "UPLOAD")
            {
                _LblError.Text =genErrorText( getString("SDE_MIN1_WORKPLACE_APP"),CWWLib.IconType.Error);
                _CustomValidator.IsValid = false;
            }
            else
            {
                DataBind();
                OnEditChange(this, EventArgs.Empty);

                string SelectedGuid = "";
                // The session key OnInit reads. It is cleared first so an earlier selection never
                // carries into this action.
                string sessionKey = "ConfigSetEIPWebletAppID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? (object)ConfigSetID : PrinterID);
                if (Session[sessionKey] != null)
                    Session.Remove(sessionKey);
                StringBuilder sb = new StringBuilder();
                // The edit page gets this page's path as ReturnURL, so Confirm and Cancel can come
                // back here.
                string strRefreshedPageLink = "&ReturnURL=" + this.Page.Request.Path;
                List<string> _ListedSeleted = new List<string>();
                Obrefen.CWW.CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode _EIPUploadedWebletMode = CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload;

                if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    // Template placeholders: {0} is the weblet ID, {1} the mode as a number, {2}
                    // the selected action.
                    sb.Append("~/AccessControl/DeviceEdit/EIPCustomWebletsEdit.aspx?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit
                        ? "ConfigSetID=" + ConfigSetID.ToString()
                        : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&EIPWebletsAppID={0}&EIPUploadedWebletEditMode={1}&EIPUploadedWebletSelectedAction={2}" + strRefreshedPageLink + "&NextDM=true");
                }
                else
                {
                    sb.Append("~/AccessControl/DeviceEdit/EIPCustomWebletsEdit.aspx?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit
                        ? "ConfigSetID=" + ConfigSetID.ToString()
                        : "PrinterID=" + PrinterID.ToString() + "&modetype=" + (int)Obrefen.CWW.Controls.ModeType.DeviceEdit) + "&EIPWebletsAppID={0}&EIPUploadedWebletEditMode={1}&EIPUploadedWebletSelectedAction={2}" + strRefreshedPageLink);
                }

                DataBind();

                if (e.CommandArgument.ToString().ToUpper() != "UPLOAD")
                {
                    // Example: the hidden value |3|5 splits into an empty piece, 3 and 5. The list
                    // becomes 3 and 5 and SelectedGuid becomes 3, because the empty first piece
                    // leaves SelectedGuid empty until a real ID arrives.
                    foreach (string s in _HidSelectedWebletUploads.Value.Split(new char[] { '|' }))
                    {
                        if (s.Trim().Length > 0)
                            _ListedSeleted.Add(s);
                        if (SelectedGuid.Length == 0)
                            SelectedGuid = s;
                    }
                }

                switch (e.CommandArgument.ToString().ToUpper())
                {
                    case "UPLOAD":
                        _EIPUploadedWebletMode = CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload;
                        break;
                    case "DELETE":
                        _EIPUploadedWebletMode = CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Delete;
                        break;
                }

                // Delete with selections redirects with the first selected ID, while the full list
                // travels through session.
                if (_ListedSeleted.Count > 0)
                {
                    SaveToSession("ConfigSetEIPWebletAppID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? (object)ConfigSetID : PrinterID), _ListedSeleted);
                    Response.Redirect(string.Format(sb.ToString(), SelectedGuid, (int)_EIPUploadedWebletMode, EIPUploadedWebletSelectedAction));
                }
                else
                {
                    if (_EIPUploadedWebletMode == CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload)
                    {
                        // A new config set upload gets a fresh Guid. A printer upload gets the
                        // current count, the next free index, which OnInit then appends.
                        string Guid = System.Guid.NewGuid().ToString();
                        if (IsPrinter == true && _EIPUploadedWebletMode == CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload)
                        {
                            Guid = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload).Count.ToString();
                        }
                        Response.Redirect(string.Format(sb.ToString(), Guid, (int)_EIPUploadedWebletMode, EIPUploadedWebletSelectedAction));
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to bind the grid view data and create the uploaded weblet list
        /// </summary>
        /// <param name="sender">List of Values stored</param>
        /// <param name="e">Action used to in GridView weblet list</param>
        public void _EIPWebletGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The header check box selects all rows through client script and is hidden on the
            // device properties view.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox tempControl = (CheckBox)e.Row.FindControl("_ChkHdrLevelEipWebletUploadID");
                tempControl.Visible = (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties);
                if (tempControl.Visible)
                    tempControl.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _EIPWebletUploadGridview.ClientID + "');");
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string _webletID = "";
                CWWLib.ConfigurationSet.Asset.EIPWeblets _EIPWeblets = (CWWLib.ConfigurationSet.Asset.EIPWeblets)e.Row.DataItem;

                // Printer rows are keyed by list position, config set rows by EIPWebletsID; this
                // ID is what the hidden field collects.
                if (IsPrinter)
                    _webletID = e.Row.DataItemIndex.ToString();
                else
                    _webletID = _EIPWeblets.EIPWebletsID.ToString();

                CheckBox tempControl = (CheckBox)e.Row.FindControl("_ChkEipWebletUploadID");
                tempControl.Visible = (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties);
                tempControl.Attributes.Add("Value", _webletID);
                // Native weblets cannot be selected.
                tempControl.Enabled = !_EIPWeblets.IsNative;

                // Client script keeps _HidSelectedWebletUploads as a list of IDs, each preceded by
                // a vertical bar. Example: with |2|5, unchecking 2 gives |2|5|, replacing |2| with
                // a single bar gives |5|, and dropping the last character leaves |5.
                StringBuilder sb = new StringBuilder();
                sb.Append("if(checked) {");
                sb.Append("document.getElementById('" + _HidSelectedWebletUploads.ClientID + "').value += '|");
                sb.Append(_webletID.ToString() + "'; } else { ");
                sb.Append("document.getElementById('" + _HidSelectedWebletUploads.ClientID + "').value = ");
                sb.Append("(document.getElementById('" + _HidSelectedWebletUploads.ClientID + "').value + '|').replace('|" + _webletID.ToString() + "|','|').slice(0, -1); }");

                if (tempControl.Visible)
                    tempControl.Attributes.Add("Onclick", sb.ToString());

                // Outside the properties view, rows that are already uploaded or native are
                // disabled.
                if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
                    e.Row.Enabled = ((EIPWeblets)e.Row.DataItem).EipActionWeblet != WebletActionUploaded && !((EIPWeblets)e.Row.DataItem).IsNative;
            }
        }

        /// <summary>
        /// this method is used to set values from device to smart web.
        /// </summary>
        public override void SetValues()
        {
            // Pushes the edited weblet into the form fields, then rebuilds the summary entries
            // from the queued list.
            if (_EIPCustomWeblet != null)
            {
                _AppName.Value = _EIPCustomWeblet.Name;
                _AppVersion.Value = _EIPCustomWeblet.Version;
                _FileName.Value = _EIPCustomWeblet.FileName;
                _FilePath.Value = _EIPCustomWeblet.FilePath;
                _Link.Value = _EIPCustomWeblet.SupportLink;
                _Desc.Value = _EIPCustomWeblet.Description;
            }

            if (Session["importFile"] != null && importFile.PostedFile.FileName == null)
            {
                importFile = (FileUpload)Session["importFile"];
            }

            // The summary gets one Name:Version entry per queued upload, but only while EIP
            // weblets are enabled and the action is Upload; in every other case the entry is
            // cleared.
            RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
            if (SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled == true)
            {

                if (SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)CWWLib.ConfigurationSet.Asset.WebletMode.Upload)
                {
                    if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload).Count > 0)
                    {
                        foreach (EIPWeblets webItem in SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(w => w.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload))
                        {
                            AddToSummaryCollection(null, true, Common.GetString((webItem.Name + ":" + webItem.Version)), null, "Asset_EIP_EIPUploadedWebletsList", false);
                        }
                    }
                    else
                        RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                }
                else
                    RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
            }
            else
                RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");


            base.SetValues();
        }

        /// <summary>
        /// this method is used to set values from smart web to device.
        /// </summary>
        public override void GetValues()
        {
            // Restores a FileUpload kept in session when the current control has no file name.
            if (Session["importFile"] != null && importFile.PostedFile.FileName == null)
            {
                importFile = (FileUpload)Session["importFile"];
            }
            RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");

            if (SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled == true)
            {
                if (SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)CWWLib.ConfigurationSet.Asset.WebletMode.Upload)
                {
                    if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload).Count > 0)
                    {

                        foreach (var webItem in SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(w => w.EIPActionMode == (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload))
                        {
                            AddToSummaryCollection(null, false, Common.GetString((webItem.Name + ":" + webItem.Version)), null, "Asset_EIP_EIPUploadedWebletsList", false);
                        }
                    }
                    else
                        RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                }
                else
                    RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
            }
            else
                RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");

            // Copies the hidden fields, which carry the import result between postbacks, into the
            // weblet. It also marks the weblet enabled and in Upload mode, with the current time
            // and the EIP entity ID.
            if (_EIPCustomWeblet != null)
            {
                _EIPCustomWeblet.EntityID = SmartConfigSet.SmartAsset.EIPID;
                _EIPCustomWeblet.Name = hidAppName.Value;
                _EIPCustomWeblet.Enabled = true;
                _EIPCustomWeblet.Version = hidAppVersion.Value;
                _EIPCustomWeblet.DateUploaded = DateTime.Now;
                _EIPCustomWeblet.EIPActionMode = (int)CWWLib.ConfigurationSet.Asset.EIPUploadedWebletMode.Upload;
                _EIPCustomWeblet.FileName = hidAppFile.Value;
                _EIPCustomWeblet.FilePath = hidAppPath.Value;
                _EIPCustomWeblet.SupportLink = hidAppLink.Value;
                _EIPCustomWeblet.Description = hidAppDesc.Value;
            }
            base.GetValues();
        }

        #endregion Override Method
    }
}
