/*
 * Manages uploaded EIP weblets for a configuration set or a printer, in one of two modes chosen by
 * the query string. In list mode the grid shows the uploaded weblets, and a client script on each
 * checkbox collects the selected IDs into _HidSelectedWebletUploads. Action_Command then stores
 * those IDs in session and redirects to the edit page. In edit mode the Upload path saves the
 * posted .weblet file, reads its headers, converts it to a zip and reads description.xml to fill
 * the form; hidden fields hold the values until Confirm copies them into the weblet through
 * GetValues. The Delete path reads the stored IDs from session and removes the matching weblets,
 * and both paths redirect back only to a local ReturnUrl.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

// These classes are from the Widget Library Namespaces
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.Controls;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;


namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Asset_EipWebletConfigTemplateCtrl : CWWConfigSetBaseCtrl
	{
        /// <summary>
        /// Marker stored in EIPActionMode. Every query of the uploaded weblets list filters on it,
        /// and GetValues stamps it onto the edited weblet so that it joins that filtered list.
        /// </summary>
        private const int UploadedWebletActionMode = 1;

        /// <summary>
        /// Raised by _BtnRefreshList_Click and Action_Command to tell the host that the user has
        /// acted on the list.
        /// </summary>
        public event EventHandler OnEditChange;
        /// <summary>
        /// Weblet IDs chosen for deletion, read from session in OnInit's Delete case. They are Guid
        /// strings for a config set and list indexes for a printer.
        /// </summary>
        private List<string> _StoredList;
        /// <summary>
        /// In printer mode, the index of the edited weblet within the filtered uploaded list, taken
        /// from EIPWebletsAppID. For a new upload it equals the list count, one past the last
        /// entry.
        /// </summary>
        private int _PrinterWebletsID = 0;
        /// <summary>
        /// In config set mode, the Guid taken from EIPWebletsAppID and used to construct the edited
        /// weblet.
        /// </summary>
        private Guid _EipWebletAppID;
        /// <summary>
        /// The weblet being uploaded in edit mode. It is built from _EipWebletAppID for a config
        /// set, or taken by index from the uploaded list for a printer. It stays null in list mode
        /// and in Delete mode.
        /// </summary>
        private EIPWeblets _EIPCustomWeblet;
        public string ReadError = "";
        public bool importSuccess = false;
        /// <summary>
        /// Set by GetExtractedWebletFilePath from the weblet headers and read by
        /// import_button_click later in the same request; it is not kept across postbacks.
        /// </summary>
        private bool _Encrypted;
        /// <summary>
        /// Used only to de-escape the text read from description.xml.
        /// </summary>
        private Obrefen.EIPDDK.EIPXMLValidator.EIPXML EipXmlInterface = new Obrefen.EIPDDK.EIPXMLValidator.EIPXML();
        /// <summary>
        /// Drives ValidateSave_ServerValidate. It stays Unknown, which always validates, unless the
        /// host sets EIPUploadedWebletSelectedAction.
        /// </summary>
        private WebletMode _EIPWebletUploadSelectedAction = WebletMode.Unknown;
        /// <summary>
        /// Edit-page mode, taken from the EIPUploadedWebletEditMode query value. Upload is the
        /// default, and _BtnCancel_Command also tests it.
        /// </summary>
        private EIPUploadedWebletMode _EIPUploadedWebletMode = EIPUploadedWebletMode.Upload;
        /// <summary>
        /// Name from the weblet header, used as the application name when the weblet is encrypted.
        /// </summary>
        private string _DLMName = "";

        public WebletMode EIPUploadedWebletSelectedAction
        {
            get { return _EIPWebletUploadSelectedAction; }
            set { _EIPWebletUploadSelectedAction = value; }
        }
        /// <summary>
        /// Returns an empty string when no weblet is loaded, which is the case in list mode and in
        /// Delete mode.
        /// </summary>
        public string EIPWebletsName
        {
            get
            {
               if(_EIPCustomWeblet != null)
                   return _EIPCustomWeblet.Name;
               return "";
            }
        }

        #region Controls Init
        /// <summary>
        /// Inits the controls. The Text of the Widgets can be changed in the Init event of the User Control
        /// </summary>
        protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
            // Wired on every request, so the save validator checks the uploaded list whenever the
            // page is validated.
            ValidateSave.ServerValidate += ValidateSave_ServerValidate;

            //
            // Hide the Action Table when in device properties mode.
            ActionTable.Visible = ModeType != ModeType.DeviceProperties;

            // EIPWebletsAppID means different things by target. For a config set it is a Guid; for
            // a printer it is an index into the filtered uploaded list. Action_Command sends the
            // list count for a new printer upload.
            if ( Request.QueryString["EIPWebletsAppID"] != null && Request.QueryString["EIPWebletsAppID"].Length > 0)
            {
                if(!IsPrinter)
                    _EipWebletAppID = new Guid(Request.QueryString["EIPWebletsAppID"]);
                else
                    _PrinterWebletsID = Convert.ToInt32(Request.QueryString["EIPWebletsAppID"]);


            }
            // The edit-mode query value switches this control between the edit view (confirm
            // panel) and the list view (action panel). Handlers are wired here in Init so that
            // button events still fire on postback.
            if (Request.QueryString["EIPUploadedWebletEditMode"] != null)
            {
                _ActionPanel.Visible = false;
                _ConfirmEditPanel.Visible = true;
                // The number is cast straight to the enum; it is the (int)selectedMode that
                // Action_Command put in the redirect URL.
                _EIPUploadedWebletMode = (EIPUploadedWebletMode)Convert.ToInt32(Request.QueryString["EIPUploadedWebletEditMode"]);

                //Sets the upload to occur only when the Upload button is pushed in Upload window.
                _BtnConfirm.CommandArgument = _EIPUploadedWebletMode.ToString();
                // CommandArgument carries the mode name, such as Upload. _BtnConfirm_Command
                // upper-cases it and compares it with UPLOAD or DELETE.
                _BtnConfirm.Command += new CommandEventHandler(_BtnConfirm_Command);

                _BtnCancel.Command += new CommandEventHandler(_BtnCancel_Command);
                //creates validation for the fields.
                _TestBtn.CommandArgument = _EIPUploadedWebletMode.ToString();
                // _TestBtn runs the import: it saves the file, reads its headers and
                // description.xml, and fills the form.
                _TestBtn.Command += new CommandEventHandler(import_button_click);
				
				//What you want to happen during the view mode of the upload section.
                if (_EIPUploadedWebletMode == EIPUploadedWebletMode.Upload)
                {
                    // A fresh upload starts without a remembered file. _BtnConfirm_Command clears
                    // it again after a valid confirm.
                    Session["importFile"] = null;
                    //Removes update function, making it so the user can't change the fields. P.S. Fields are autofilled.
                    this._AppName.IsReadOnly = true;
                    this._AppVersion.IsReadOnly = true;
                    this._Desc.IsReadOnly = true;
                    this._Link.IsReadOnly = true;
                    this._FileName.IsReadOnly = true;

                    // Clearing the hidden fields here only affects the first render. On a postback
                    // ASP.NET loads the posted values after Init, so values written by
                    // import_button_click still reach GetValues.
                    hidAppName.Value = "";
                    hidAppVersion.Value = "";
                    hidAppDesc.Value = "";
                    hidAppLink.Value = "";
                    hidAppFile.Value = "";
                    hidAppPath.Value = "";

                    //Hides the text fields at start of upload.
                    this._AppName.Visible = false;
                    this._AppVersion.Visible = false;
                    this._Desc.Visible = false;
                    this._Link.Visible = false;
                    this._FileName.Visible = false;
                    this._FilePath.Visible = false;
                    this.StyledLabelNoteTemplateUpload.Visible = false;
                }

                // The same query value as above, parsed again as an int for the switch.
                int statement = int.Parse(Request.QueryString["EIPUploadedWebletEditMode"].ToString());
                switch (statement)
                {
                    case (int)EIPUploadedWebletMode.Delete:
                        _ConfirmBox.Visible = true;
                        // The session key joins a fixed prefix with the ConfigSetID or the
                        // PrinterID. It is the same key Action_Command saved the selection under.
                        if (GetFromSession<List<string>>("ConfigSetEIPWebletAppID" + (((ModeType == ModeType.ConfigSetEdit) ? Convert.ToString(this.ConfigSetID) : Convert.ToString(this.PrinterID))), false) != null)
                            _StoredList = GetFromSession<List<string>>("ConfigSetEIPWebletAppID" + (((ModeType == ModeType.ConfigSetEdit) ? Convert.ToString(this.ConfigSetID) : Convert.ToString(this.PrinterID))), false);
                        // The confirm text shows how many weblets are selected, or an empty count
                        // when nothing was stored.
                        _ConfirmLabel.Text = string.Format(getString("SDE_CONFIRM_DELETE_FMTSTR15"), (_StoredList != null) ? _StoredList.Count.ToString() : "");
                        break;
                    case (int)EIPUploadedWebletMode.Upload:
                        _EIPWebletUploadBox.Visible = true;
                        // A config set weblet is built from its Guid. A printer weblet is always
                        // an entry of the uploaded list, addressed by index.
                        if (!IsPrinter)
                            _EIPCustomWeblet = new EIPWeblets(_EipWebletAppID, mCommunicationSystem);
                        else
                        {
                            // Runs only on the first request of a printer upload. When the index
                            // equals the count of uploaded weblets, a new weblet is appended and
                            // marked Pending. Example: with two uploaded weblets the index is 2
                            // and the count is 2, so a third entry is added at index 2. Postbacks
                            // skip this block and reuse the entry already at that index.
                            if (!IsPostBack && (int.Parse(Request.QueryString["EIPUploadedWebletEditMode"].ToString())) == (int)EIPUploadedWebletMode.Upload)
                            {
                                if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Count == this._PrinterWebletsID)
                                {
                                    EIPWeblets newWeblet = new EIPWeblets(mCommunicationSystem);
                                    newWeblet.EIPActionMode = UploadedWebletActionMode;
                                    SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().Add(newWeblet);
                                    // The new weblet is found again by index in a fresh filtered
                                    // list. It is included because its EIPActionMode was just set
                                    // to the marker.
                                    SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode)[this._PrinterWebletsID].EipActionWeblet = (int)WebletMode.Pending;
                                }
                            }
                            // New and existing printer uploads are both edited in place in the
                            // list, so _BtnCancel_Command removes the entry to discard a cancelled
                            // upload.
                            _EIPCustomWeblet = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode)[this._PrinterWebletsID];
                        }
                        break;
                }
            }
			else
			{
                // List mode: wire the refresh and action buttons. Both action buttons share
                // Action_Command and are told apart by CommandArgument.
                _BtnRefreshList.Click += new EventHandler(_BtnRefreshList_Click);

                _BtnUploadWebletApp.CommandArgument = EIPUploadedWebletMode.Upload.ToString();
                _BtnUploadWebletApp.Command += new CommandEventHandler(Action_Command);

                _BtnDelete.CommandArgument = EIPUploadedWebletMode.Delete.ToString();
                _BtnDelete.Command += new CommandEventHandler(Action_Command);

                // RegisterPostBackControl makes these menu items post back fully instead of
                // through a partial update.
                if (ScriptManager.GetCurrent(this.Page) != null)
                {
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this._BtnUploadWebletApp);
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this._BtnDelete);
                }

                // Header texts come from resource strings and are set by column position, so they
                // depend on the column order in the grid markup.
                _ConfigTempEIPWebletUploadGridview.Columns[1].HeaderText = getString("SDE_NAME");
                _ConfigTempEIPWebletUploadGridview.Columns[2].HeaderText = getString("SDE_Enable");
                _ConfigTempEIPWebletUploadGridview.Columns[3].HeaderText = getString("SDE_VERSION");
                _ConfigTempEIPWebletUploadGridview.Columns[4].HeaderText = getString("SDE_FILE");

                // Row binding adds the checkbox scripts and enables or disables each row.
                _ConfigTempEIPWebletUploadGridview.RowDataBound += new GridViewRowEventHandler(_EIPWebletGridview_RowDataBound);
            }
		}


        /// <summary>
        /// Checks the uploaded weblets against the action in EIPUploadedWebletSelectedAction.
        /// Unknown always passes. Active fails when any weblet has a null or empty name. Enabled
        /// fails when any name or version is null, empty or whitespace, and it also sets HasError.
        /// Any other mode leaves args.IsValid as it came in. The validator image is shown whenever
        /// the result is invalid.
        /// </summary>
        void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            List<EIPWeblets> webletUploadList = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode);
            switch (this.EIPUploadedWebletSelectedAction)
            {
                case WebletMode.Unknown:
                    args.IsValid = true;
                    break;
                case WebletMode.Active:
                    args.IsValid = ( webletUploadList.Count(c => c.Name == "" || c.Name == null ) == 0 );
                    actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE");
                    break;
                case WebletMode.Enabled:
                    args.IsValid = (webletUploadList.Count(c => (string.IsNullOrEmpty(c.Name) || string.IsNullOrWhiteSpace(c.Name) || string.IsNullOrEmpty(c.Version) || string.IsNullOrWhiteSpace(c.Version))) == 0);
                    HasError = !args.IsValid;
                    actionValidatorImage.ToolTip = getString("SDE_ALL_EIP_UPLOADED");
                    break;
            }
            actionValidatorImage.Visible = !args.IsValid;

        }

        /// <summary>
        /// Steps run in this order: notify listeners, save the admin access settings, then reload
        /// the application list from the device.
        /// </summary>
        private void _BtnRefreshList_Click(object sender, EventArgs e)
        {
            OnEditChange(this, EventArgs.Empty);
            SmartConfigSet.SmartSecurity.AdminAccess.Save();
            SmartConfigSet.SmartAsset.EIP.LoadAppListFromDevice();
        }
        #endregion

        protected override void OnPreRender(EventArgs e)
        {
            // DataBind runs first so the grid and the error labels reflect the current list before
            // buttons are shown or hidden.
            this.DataBind();
            base.OnPreRender(e);
            // The separator and Delete appear only when at least one uploaded weblet exists.
            StyledButton_Seperator2.Visible = this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Count > 0;
            _BtnDelete.Visible = this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Count > 0;

            // Each label follows its validator. import_button_click sets _FileValidator invalid on
            // purpose so that _FileSelect shows its ready message.
            _UpdateErrorLabel.Visible = !_UploadCustomValidator.IsValid;
			_FileSelect.Visible = !_FileValidator.IsValid;
			
			base.OnPreRender(e);
			//Prevents the form from losing the upload file
			if (Session["importFile"] != null && importFile.PostedFile.FileName == null)
				importFile = (FileUpload)Session["importFile"];
		}

        #region Data Bind

        /// <summary>
        /// Binds the Grid to the uploaded weblets list and shows any EIP error
        /// </summary>
        public override void DataBind()
        {
            //
            // Add a try catch here.
            // We might be trying to bind using an SNMP address that is invalid.
            //
            try
            {
                // The grid shows only entries marked with UploadedWebletActionMode. In printer
                // mode a row's position in this list is the ID used by the checkboxes, Delete and
                // Upload.
                _ConfigTempEIPWebletUploadGridview.DataSource = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode);
                _ConfigTempEIPWebletUploadGridview.DataBind();

                // A non-empty ErrorEnum is used as a resource key. It shows the error label and
                // hides the action button.
                _ErrorLabel.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0;
                ActionButton.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length == 0;

                if (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0)
                {
                    // This key gets a clickable link to the admin access tab. Any other key is
                    // shown together with a request to verify the password.
                    if (SmartConfigSet.SmartAsset.EIP.ErrorEnum == "SDE_PLEASE_SPECIFY_DEVICE")
                    {
                        // The tab is looked up four parents up, in that control's naming
                        // container, so this depends on where the host page places the control.
                        // When no tab is found, plain text is used instead of a link.
                        Control adminAccessTabNav = this.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                        StringBuilder sbAttributes = new StringBuilder();
                        string strToAdminAccess = "";
                        // The {0} placeholder receives the tab's click script. Example: when a
                        // TabNav_Tab is found, the span's onclick runs that tab's
                        // JavaScript_doClick output.
                        sbAttributes.Append(@"<Span style=""text-decoration:underline;cursor:pointer;"" onclick=""javascript:{0}"">" + getString("SDE_ADMIN_ACCESS") + "</Span>");
                        if (adminAccessTabNav != null)
                        {
                            if (adminAccessTabNav is Obrefen.Gardetra.WidgetsServerControls.TabNav_Tab)
                                strToAdminAccess = string.Format(sbAttributes.ToString(),((Obrefen.Gardetra.WidgetsServerControls.TabNav_Tab)adminAccessTabNav).JavaScript_doClick());
                            if (adminAccessTabNav is Obrefen.Gardetra.WidgetsServerControls.TabNav_SubTab)
                                strToAdminAccess = string.Format(sbAttributes.ToString(), ((Obrefen.Gardetra.WidgetsServerControls.TabNav_SubTab)adminAccessTabNav).JavaScript_doClick());
                        }
                        else
                            strToAdminAccess = @"&nbsp" + getString("SDE_ADMIN_ACCESS") + @"&nbsp";
                        
                        // The %adminAccess% token in the resource text is replaced with the
                        // escaped markup, and the whole result is then decoded so the span renders
                        // as HTML.
                        _ErrorLabel.Text = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(getString("SDE_PLEASE_SPECIFY_DEVICE").Replace("%adminAccess%", MimeZo.SecurityProvider.SecurityCommon.Escape(strToAdminAccess)));
                        _BtnRefreshList.Visible = false;
                    }
                    else
                    {
                        _ErrorLabel.Text = genErrorText(string.Format("{0} ({1})", getString(SmartConfigSet.SmartAsset.EIP.ErrorEnum), getString("SDE_PLEASE_VERIFY_PASSWORD")), IconType.Error);
                    }
                }
            } //end try
            catch (System.Data.SqlClient.SqlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch( System.ArgumentException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (System.FormatException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
            }
            base.DataBind();
        }
        #endregion

        #region Weblet Actions
        protected void _BtnCancel_Command(object sender, CommandEventArgs e)
        {
            // In Upload mode the weblet taken or created in OnInit is removed from the uploaded
            // list, so a cancelled upload leaves no entry behind.
            if (_EIPUploadedWebletMode == EIPUploadedWebletMode.Upload)
            {
                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().Remove(this._EIPCustomWeblet);
            }

            string strRedirect = string.Empty;
            // NextDM selects which tab parameters are added. The target is ConfigSetID when
            // editing a config set, otherwise PrinterID with modetype=2.
            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                strRedirect = "?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true";
            else
                strRedirect = "?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&SelectedTab=7";
			
			//Brings page back to applications upon clicking the cancel button.
			
            if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
                Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + strRedirect);
        }

        protected void import_button_click(object sender, EventArgs e)
        {
            // Handles _TestBtn. GetExtractedWebletFilePath saves the file and sets _Encrypted and
            // _DLMName, so it must run before the branch below. An unencrypted weblet is read from
            // description.xml only if saving left the validator valid.
            LanguageDictionary languageDictionary = LanguageDictionary.getInstance(GlobalSettings.getInstance());
            string strFilePath = GetExtractedWebletFilePath();

			if (_Encrypted)
            {
                // For an encrypted weblet the name comes from the header and the other fields get
                // the NA resource text. The import counts as successful without reading any XML.
                _AppName.Value = this._DLMName;
                _AppVersion.Value = languageDictionary.getString(this.LangID, "NA");
                _Desc.Value = languageDictionary.getString(this.LangID, "NA");
                _Link.Value = languageDictionary.getString(this.LangID, "NA");
                importSuccess = true;
            }
            else
                if (_UploadCustomValidator.IsValid) { importSuccess = FetchXMLfile(strFilePath); }

            // On success every value is copied both to the weblet and to the hidden fields.
            // GetValues reads the hidden copies when Confirm is pressed on a later postback.
            if (importSuccess)
            {
                // Each value is passed through the language dictionary with the current LangID
                // before it is stored.
                _EIPCustomWeblet.Name = languageDictionary.getString(this.LangID, _AppName.Value);
                _EIPCustomWeblet.Version = languageDictionary.getString(this.LangID, _AppVersion.Value);
                _EIPCustomWeblet.FileName = languageDictionary.getString(this.LangID, _FileName.Value);
                _EIPCustomWeblet.FilePath = languageDictionary.getString(this.LangID, _FilePath.Value);
                _EIPCustomWeblet.SupportLink = languageDictionary.getString(this.LangID, _Link.Value);
                _EIPCustomWeblet.Description = languageDictionary.getString(this.LangID, _Desc.Value);


                hidAppName.Value = languageDictionary.getString(this.LangID, _AppName.Value);
                hidAppVersion.Value = languageDictionary.getString(this.LangID, _AppVersion.Value);
                hidAppFile.Value = languageDictionary.getString(this.LangID, _FileName.Value);
                hidAppPath.Value = languageDictionary.getString(this.LangID, _FilePath.Value);
                hidAppLink.Value = languageDictionary.getString(this.LangID, _Link.Value);
                hidAppDesc.Value = languageDictionary.getString(this.LangID, _Desc.Value);

                //Sets the Upload fields to visible after a successful import.
                _AppName.Visible = true;
                _AppVersion.Visible = true;
                _Desc.Visible = true;
                _Link.Visible = true;
                _FileName.Visible = true;
                this.StyledLabelNoteTemplateUpload.Visible = true;
            }

            // Missing all of name, version and file name gives one message; missing only some of
            // them gives another. Whitespace counts as missing.
            if (_UploadCustomValidator.IsValid)
            {
                if (string.IsNullOrEmpty(_EIPCustomWeblet.Name) && string.IsNullOrEmpty(_EIPCustomWeblet.Version) && string.IsNullOrEmpty(_EIPCustomWeblet.FileName))
                {
                    _UpdateErrorLabel.Text = genErrorText(languageDictionary.getString(this.LangID, "SDE_SELECT_WEBLET_VALIDATE"), IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                else if (string.IsNullOrEmpty(_EIPCustomWeblet.Name) || string.IsNullOrWhiteSpace(_EIPCustomWeblet.Name) || string.IsNullOrEmpty(_EIPCustomWeblet.Version) || string.IsNullOrWhiteSpace(_EIPCustomWeblet.Version) || string.IsNullOrEmpty(_EIPCustomWeblet.FileName) || string.IsNullOrWhiteSpace(_EIPCustomWeblet.FileName))
                {
                    _UpdateErrorLabel.Text = genErrorText(languageDictionary.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
            }
            // Setting _FileValidator invalid is how the information message is shown: OnPreRender
            // makes _FileSelect visible when that validator is invalid.
            if (_UploadCustomValidator.IsValid)
            {
                if (importFile.HasFiles && !string.IsNullOrEmpty(importFile.PostedFile.FileName) && !string.IsNullOrWhiteSpace(importFile.PostedFile.FileName))
                {
                    _FileSelect.Text = genErrorText(languageDictionary.getString(this.LangID, "SDE_SELECTED_WEBLET_READY"), IconType.Information);
                    _FileValidator.IsValid = false;
                }
            }
        }
		
		//creates new view for the application page.
        protected void _BtnConfirm_Command(object sender, CommandEventArgs e)
        {
            // For Upload, GetValues first copies the hidden fields into the weblet. The weblet is
            // rejected when name, version and file name are all empty, when any of them is blank,
            // or when an uploaded weblet with the same EntityID and Name already exists.
            if (e.CommandArgument.ToString().ToUpper() == "UPLOAD")
            {
                //GetValues() sets custom weblet in upload environment to attach text file with asp.net fields
                GetValues();
                if (_UploadCustomValidator.IsValid)
                {
                    if (string.IsNullOrEmpty(_EIPCustomWeblet.Name) && string.IsNullOrEmpty(_EIPCustomWeblet.Version) && string.IsNullOrEmpty(_EIPCustomWeblet.FileName))
                    {
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECT_WEBLET_VALIDATE"), IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                    else if (string.IsNullOrEmpty(_EIPCustomWeblet.Name) || string.IsNullOrWhiteSpace(_EIPCustomWeblet.Name) || string.IsNullOrEmpty(_EIPCustomWeblet.Version) || string.IsNullOrWhiteSpace(_EIPCustomWeblet.Version) || string.IsNullOrEmpty(_EIPCustomWeblet.FileName) || string.IsNullOrWhiteSpace(_EIPCustomWeblet.FileName))
                    {
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                    else if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Any(x => x.EntityID == _EIPCustomWeblet.EntityID && x.Name == this._EIPCustomWeblet.Name))
                    {
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_EIP_WEBLET_FMTSTR"), IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                }
            }

            // Page.IsValid covers every validator on the page, including ValidateSave.
            if (this.Page.IsValid)
            {
                Session["importFile"] = null;//Remove file for further uploads.
                switch (e.CommandArgument.ToString().ToUpper())
                {
                    case "UPLOAD":
                        if (!_UploadCustomValidator.IsValid)
                            break;
                        // A config set weblet is written to the temp store. A printer weblet only
                        // changes state in the list: new uploads stay Pending and edited ones
                        // become Updated.
                        if (!IsPrinter)
                            _EIPCustomWeblet.SaveToTemp();
                        if (IsPrinter)
                            if (_EIPCustomWeblet.EipActionWeblet != (int)WebletMode.Pending)
                                _EIPCustomWeblet.EipActionWeblet = (int)WebletMode.Updated;

                        if (!IsPrinter)
                            SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode);
                        string urlParameters = string.Empty;
                        if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                            urlParameters = "?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true";
                        else
                            urlParameters = "?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&SelectedTab=7";
                        // Redirects only to a local ReturnUrl; otherwise the page stays on the
                        // edit view.
                        if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
                            Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + urlParameters);
						//Redirects to tab: applications when backing out.
                        break;
                    case "DELETE":
					//This happens when one clicks the Confirm button on the overlay.
                        foreach (string selectedWebletID in _StoredList)
                        {
                            if (!IsPrinter)
                            {
                                EIPWeblets.DeleteTempWebletsbyEIPWebletID(new Guid(selectedWebletID));
                                EIPWeblets.DeleteWeblet(new Guid(selectedWebletID));
                            }
                            else if (IsPrinter)
                            {
                                // Int32.Parse turns the stored ID back into an index into the same
                                // filtered list the grid was bound to.
                                SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode)[((Int32.Parse(selectedWebletID)))].EipActionWeblet =(int)WebletMode.None;
                            }
                        }
                        if (!IsPrinter)
                            SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode);
                        urlParameters = string.Empty;
                        if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                            urlParameters = "?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true";
                        else
                            urlParameters = "?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&SelectedTab=7";
                        if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
                            Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + urlParameters);
						//Redirects to tab: applications after clicking confirm.
                        break;
                }
            }
        }

        #region Exterior Functions
        //Fetches the description.xml file from the archive and reads the weblet information from it.
        private bool FetchXMLfile(string fullFileName)
        {
            // Returns true once description.xml was parsed, even when label or version was
            // missing; those gaps only mark _UploadCustomValidator invalid and set an error. Every
            // failure path sets both the error label and the validator, so callers check the
            // validator as well as the result.
            bool success = false;
            // An empty or whitespace path means no zip was produced, and it is reported with its
            // own message.
            if (!string.IsNullOrEmpty(fullFileName) && !string.IsNullOrWhiteSpace(fullFileName))
            {
                try
                {
                    // The archive is disposed at the end of the using block, including when an
                    // exception is thrown.
                    using (var archive = System.IO.Compression.ZipFile.OpenRead(fullFileName))
                    {
                        // The entry is matched by file name only, ignoring case, so
                        // description.xml may sit in any folder of the archive. The first match
                        // wins, and an empty entry counts as missing.
                        var entry = archive.Entries.FirstOrDefault(x => x.Name.Equals("description.xml", StringComparison.OrdinalIgnoreCase));
                        if (entry != null && entry.Length > 0)
                        {
                            System.IO.FileInfo info = new System.IO.FileInfo(entry.Name);
                            string filename = info.Name.Replace(info.Extension, string.Empty);
                            if (string.Compare("description", filename, true) == 0)
                            {
                                using (var stream = entry.Open())
                                {
                                    var xmlvalid = false;
                                    var manifestDoc = new System.Xml.XmlDocument();
                                    try
                                    {
                                        var settings = new System.Xml.XmlReaderSettings();
                                        // DTD processing is prohibited and no resolver is set, so
                                        // the XML cannot pull in external entities or documents.
                                        settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                                        settings.XmlResolver = null;

                                        settings.ValidationType = System.Xml.ValidationType.Schema;
                                        System.Xml.XmlReader validatingReader = System.Xml.XmlReader.Create(stream, settings);
                                        manifestDoc.Load(validatingReader);
                                        xmlvalid = true;

                                    }
                                    catch (System.Xml.XmlException)
                                    {
                                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_READING_DESCRIPTIONXML1"), CWWLib.IconType.Error);
                                        _UploadCustomValidator.IsValid = false;

                                    }

                                    if (xmlvalid)
                                    {
                                        //Let's start grabbing the XML
                                        var description_app_label = manifestDoc.GetElementsByTagName("label");
                                        if (description_app_label != null && description_app_label.Count > 0)
                                            _AppName.Value = EipXmlInterface.DeEscapeXML(description_app_label[0].InnerText);
                                        else
                                        {
                                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                                            _UploadCustomValidator.IsValid = false;
                                        }
                                        var description_version = manifestDoc.GetElementsByTagName("version");
                                        if (description_version != null && description_version.Count > 0)
                                            _AppVersion.Value = EipXmlInterface.DeEscapeXML(description_version[0].InnerText);
                                        else
                                        {
                                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                                            _UploadCustomValidator.IsValid = false;
                                        }
                                        var description_description = manifestDoc.GetElementsByTagName("description");
                                        if (description_description != null && description_description.Count > 0)
                                            _Desc.Value = EipXmlInterface.DeEscapeXML(description_description[0].InnerText);
                                        var description_supportlink = manifestDoc.GetElementsByTagName("supportlink");
                                        if (description_supportlink != null && description_supportlink.Count > 0)
                                            _Link.Value = EipXmlInterface.DeEscapeXML(description_supportlink[0].InnerText);
                                        success = true;
                                    }
                                }

                            }
                            else
                            {

                                _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                                _UploadCustomValidator.IsValid = false;
                            }
                        }
                        else
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                    }
                }
                catch (System.ArgumentException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.FileNotFoundException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.IOException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.UnauthorizedAccessException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
                catch (System.IO.InvalidDataException)
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_FILE_FORMAT_NOT"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
            }
            else
            {
                _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_NO_ZIP_FILE"), CWWLib.IconType.Error);
                _UploadCustomValidator.IsValid = false;
            }
            return success;
        }

        //Saves the uploaded weblet and returns the path of its zip copy (empty when not available)
        private string GetExtractedWebletFilePath()
        {

            // Returns the zip path only for an unencrypted weblet that converted. An encrypted
            // weblet returns an empty string without an error. Every other failure returns an
            // empty string after setting the error label and the validator.
            string strFileName = importFile.PostedFile.FileName;
            string fullFileName = "";
            string newFileNameZip = "";
            string newFileNameCopyWeblet = "";

            if (!string.IsNullOrEmpty(strFileName) && !string.IsNullOrWhiteSpace(strFileName))
            {
                // Strips any client-side folder from the name. Example: C:\Apps\scan.weblet has
                // its last backslash at index 7 and no slash, so Substring(8) gives scan.weblet.
                string filename = strFileName.Substring(Math.Max(strFileName.LastIndexOf('/'), strFileName.LastIndexOf('\\')) + 1);
                if (importFile.PostedFile != null && importFile.PostedFile.ContentLength != 0)
                {
                    // The name only needs to contain .weblet somewhere; it is not checked as the
                    // extension.
                    if (importFile.PostedFile.FileName.Contains(".weblet"))
                    {
                        try
                        {
                            // A timestamp makes the main copy unique. Example: scan.weblet becomes
                            // scan- followed by the yyyy_MM_dd_HH_mm_ss time and .weblet, stored
                            // under ~/data.
                            fullFileName = Server.MapPath("~/data") + System.IO.Path.DirectorySeparatorChar + filename.Replace(".weblet", "-") + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".weblet";

                            if (System.IO.File.Exists(fullFileName))
                            {
                                System.IO.File.Delete(fullFileName);
                            }
                            importFile.PostedFile.SaveAs(fullFileName);

                            // _FileName keeps the user's file name, while _FilePath points at the
                            // timestamped copy on the server.
                            _FileName.Value = filename;
                            _FilePath.Value = fullFileName;

                            // Two more files with fixed names are replaced on each upload:
                            // scan-Copy.weblet, the input to the conversion, and scan.weblet.zip,
                            // its output.
                            string newFileNameCopy = filename.Replace(".weblet", "-Copy");
                            newFileNameCopyWeblet = Server.MapPath("~/data") + System.IO.Path.DirectorySeparatorChar + newFileNameCopy + ".weblet";
                            if (System.IO.File.Exists(newFileNameCopyWeblet))
                            {
                                System.IO.File.Delete(newFileNameCopyWeblet);
                            }
                            newFileNameZip = Server.MapPath("~/data") + System.IO.Path.DirectorySeparatorChar + filename + ".zip";
                            if (System.IO.File.Exists(newFileNameZip))
                            {
                                System.IO.File.Delete(newFileNameZip);
                            }
                            importFile.PostedFile.SaveAs(newFileNameCopyWeblet);
                            // Headers are read from the timestamped copy. The dictionary indexer
                            // throws if either the _Encrypted key or the _DLMName key is missing.
                            Dictionary<string, string> headerValues = this.SmartConfigSet.SmartAsset.EIP.GetWebletHeaders(fullFileName);
                            _Encrypted = Convert.ToBoolean(headerValues["_Encrypted"]);
                            _DLMName = headerValues["_DLMName"];

                            // Encrypted weblets are not converted, so import_button_click fills
                            // their fields from the DLM name instead of from description.xml.
                            if (!_Encrypted)
                            {
                                CaldaNex.Utilities.WebletToZipUtil overerSerialConverter = new CaldaNex.Utilities.WebletToZipUtil();
                                // The conversion writes the zip from the Copy file. On failure an
                                // error is set and the empty string is returned.
                                if (overerSerialConverter.Convert(newFileNameCopyWeblet, newFileNameZip))
                                {
                                    return newFileNameZip;
                                }
                                else
                                {
                                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_CONVERTING_WEBLET"), CWWLib.IconType.Error);
                                    _UploadCustomValidator.IsValid = false;
                                }
                            }
                        }
                        catch (HttpException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (ArgumentException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (System.IO.DirectoryNotFoundException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (System.IO.IOException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (NotSupportedException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_ERROR_EXTRACTING_FILE"), CWWLib.IconType.Error);
                            _UploadCustomValidator.IsValid = false;
                        }
                    }
                    else
                    {
                        _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                        _UploadCustomValidator.IsValid = false;
                    }
                }
                else
                {
                    _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_SELECTED_FILE_NOT1"), CWWLib.IconType.Error);
                    _UploadCustomValidator.IsValid = false;
                }
            }
            else
            {
                _UpdateErrorLabel.Text = genErrorText(LangObject.getString(this.LangID, "SDE_NO_FILE_NAME"), CWWLib.IconType.Error);
                _UploadCustomValidator.IsValid = false;
            }
            return "";
        }

        //Returns true when the url points to a path on this site
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            if (url[0] == '/')
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            return url.Length > 1 && url[0] == '~' && url[1] == '/';
        }
        #endregion
        #endregion

        #region Edit Command
        /// <summary>
        /// Redirects to the weblet edit page for the selected action
        /// </summary>
        protected void Action_Command(object sender, CommandEventArgs e)
        {
            // With nothing selected, every action except Upload shows an error and stops.
            if ( _HidSelectedWebletUploads.Value == "" && e.CommandArgument.ToString().ToUpper() != "UPLOAD" )
            {
                _LblError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP"), IconType.Error);
                _CustomValidator.IsValid = false;
                return;
            }
            else
            {
                this.DataBind();
                OnEditChange(this, EventArgs.Empty);
                string firstWebletID = "";
                // Any earlier selection stored under this key is dropped before the new one is
                // saved.
                string sessionKey = "ConfigSetEIPWebletAppID" + ((ModeType == ModeType.ConfigSetEdit) ? ConfigSetID.ToString() : PrinterID.ToString());
                if (Session[sessionKey] != null)
                    Session.Remove(sessionKey);

                System.Text.StringBuilder sbRedirectURL = new System.Text.StringBuilder();
                // The current path becomes ReturnURL so the edit page can come back here. The URL
                // keeps {0} for the weblet ID, {1} for the mode number and {2} for the selected
                // action, which string.Format writes as the enum name.
                string strReturnURL = "&ReturnURL=" + this.Page.Request.Path;
                List<string> selectedWebletIDs = new List<string>();
                EIPUploadedWebletMode selectedMode = EIPUploadedWebletMode.Upload;
                if (Convert.ToBoolean(Request.QueryString["NextDM"]) == true)
                    sbRedirectURL.Append("~/AccessControl/DeviceEdit/EIPConfigTemplateCustomWebletsEdit.aspx?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&EIPWebletsAppID={0}&EIPUploadedWebletEditMode={1}&EIPUploadedWebletSelectedAction={2}" + strReturnURL + "&NextDM=true");
                else
                    sbRedirectURL.Append("~/AccessControl/DeviceEdit/EIPConfigTemplateCustomWebletsEdit.aspx?" + (ModeType == ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID : "PrinterID=" + PrinterID + "&modetype=2") + "&EIPWebletsAppID={0}&EIPUploadedWebletEditMode={1}&EIPUploadedWebletSelectedAction={2}" + strReturnURL);
                this.DataBind();
                if (e.CommandArgument.ToString().ToUpper() != "UPLOAD")
                {
                    // The hidden value starts with a separator, so the first split item is empty
                    // and is skipped. Example: |3|5 gives the IDs 3 and 5. firstWebletID ends as
                    // 3, because the empty first item leaves it empty.
                    foreach (string webletUpload in this._HidSelectedWebletUploads.Value.Split('|'))
                    {
                        if (webletUpload.Trim().Length > 0)
                            selectedWebletIDs.Add(webletUpload);
                        if (firstWebletID.Length == 0)
                            firstWebletID = webletUpload;
                    }
                }
                // Any argument other than UPLOAD or DELETE keeps the Upload default.
                switch (e.CommandArgument.ToString().ToUpper())
                {
                    case "UPLOAD":
                        selectedMode = EIPUploadedWebletMode.Upload;
                        break;
                    case "DELETE":
                        selectedMode = EIPUploadedWebletMode.Delete;
                        break;
                    default:
                        break;
                }
                // With selections the redirect goes to the first ID. Response.Redirect ends the
                // request, so the Upload branch below runs only when nothing was selected.
                if (selectedWebletIDs.Count > 0)
                {
                    SaveToSession("ConfigSetEIPWebletAppID" + ((ModeType == ModeType.ConfigSetEdit) ? ConfigSetID.ToString() : PrinterID.ToString()), selectedWebletIDs);    //simple storage of checked items to the session
                    Response.Redirect(string.Format(sbRedirectURL.ToString(), firstWebletID, (int)selectedMode, this.EIPUploadedWebletSelectedAction).ToString());
                }
                if (selectedMode == EIPUploadedWebletMode.Upload)
                {
                    // A config set upload gets a new Guid. A printer upload gets the current count
                    // of uploaded weblets, which OnInit treats as the index of a new entry to
                    // append.
                    string webletsID = Guid.NewGuid().ToString();
                    if (IsPrinter && selectedMode == EIPUploadedWebletMode.Upload)
                        webletsID = SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Count.ToString();
                    Response.Redirect(string.Format(sbRedirectURL.ToString(), webletsID, (int)selectedMode, this.EIPUploadedWebletSelectedAction).ToString());
                }
            }
        }
        #endregion

        #region _EIPWebletGridview_RowDataBound
        /// <summary>
        /// This event hooks up the checkbox to select all of the Workplace weblets when
        /// the header element is checked
        /// </summary>
        public void _EIPWebletGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // In the header, the select-all checkbox is hidden in device properties mode;
            // otherwise it calls SelectAllCheckboxes with the grid's client ID.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox hdrLevel = (CheckBox)e.Row.FindControl("_ConfigTempChkHdrLevelEipWebletUploadID");
                hdrLevel.Visible = ModeType != ModeType.DeviceProperties;  //Check or uncheck all checkboxes
                if (hdrLevel.Visible)
                    hdrLevel.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _ConfigTempEIPWebletUploadGridview.ClientID + "');");
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The checkbox value is the row index for a printer, matching the index used by
                // Delete and Upload, or the weblet's EIPWebletsID for a config set.
                string strWebletUploadID = "";
                if (IsPrinter)
                    strWebletUploadID = e.Row.DataItemIndex.ToString();
                else
                    strWebletUploadID = ((EIPWeblets)e.Row.DataItem).EIPWebletsID.ToString();

                CheckBox _ConfigTempChkEipWebletUploadID = (CheckBox)e.Row.FindControl("_ConfigTempChkEipWebletUploadID");
                _ConfigTempChkEipWebletUploadID.Visible = ModeType != ModeType.DeviceProperties;

                //The checkbox value will be the Weblets App ID
                _ConfigTempChkEipWebletUploadID.Attributes.Add("Value", strWebletUploadID);

                _ConfigTempChkEipWebletUploadID.Enabled = !(((EIPWeblets)e.Row.DataItem).IsNative);   //Can't alter Nativeweblets.

                //Java script to control the selection of Weblets
                StringBuilder sbIsChecked = new StringBuilder();
                // The click script keeps the hidden field in the form |id|id. Checking appends
                // |id. Unchecking adds a trailing |, replaces the first |id| with |, and cuts the
                // last character. Example: unchecking 3 in |3|5 gives |3|5|, then |5|, then |5.
                sbIsChecked.Append("if(checked) {");
                sbIsChecked.Append("document.getElementById('" + _HidSelectedWebletUploads.ClientID + "').value += '|");
                sbIsChecked.Append(strWebletUploadID.ToString() + "'; } else { ");
                sbIsChecked.Append("document.getElementById('" + _HidSelectedWebletUploads.ClientID + "').value = ");
                sbIsChecked.Append("(document.getElementById('" + _HidSelectedWebletUploads.ClientID + "').value + '|').replace('|" + strWebletUploadID.ToString() + "|','|').slice(0, -1); }");
                if (_ConfigTempChkEipWebletUploadID.Visible)
                    _ConfigTempChkEipWebletUploadID.Attributes.Add("Onclick", sbIsChecked.ToString());
                // Outside device properties mode, rows whose weblet is Enabled or native are
                // disabled.
                if (ModeType != ModeType.DeviceProperties)
                e.Row.Enabled = ((((EIPWeblets)e.Row.DataItem).EipActionWeblet != (int)WebletMode.Enabled) && !((EIPWeblets)e.Row.DataItem).IsNative);
            }
        }
        #endregion



        #region Standard Methods
		/**Retrieves the information and applies it to the fields aka calling fields and values to APPENDED lists, variables, etc.**/
        public override void SetValues()
        {
            // Fills the form from the loaded weblet, if there is one, and then rebuilds the
            // summary entry.
            if (_EIPCustomWeblet != null)
            {
                _AppName.Value = _EIPCustomWeblet.Name;
                _AppVersion.Value = _EIPCustomWeblet.Version;
                _FileName.Value = _EIPCustomWeblet.FileName;
                _FilePath.Value = _EIPCustomWeblet.FilePath;
                _Link.Value = _EIPCustomWeblet.SupportLink;
                _Desc.Value = _EIPCustomWeblet.Description;
            }

            //Prevents the form from losing the upload file
            if (Session["importFile"] != null && importFile.PostedFile.FileName == null)
                importFile = (FileUpload)Session["importFile"];

            // The summary entry is cleared first. It is refilled with one Name:Version item per
            // uploaded weblet only when EIP weblets are enabled, the EIP action mode is Enabled
            // and the list is not empty; in every other case it stays removed.
            RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");

            if (SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled)
            {
                if (SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.Enabled)
                {
                    if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Count > 0)
                    {
                        foreach (CWWLib.ConfigurationSet.Asset.EIPWeblets eipWeblet in SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode))
                        {
                            AddToSummaryCollection(null, true, CWWLib.Common.GetString(eipWeblet.Name + ":" + eipWeblet.Version), null, "Asset_EIP_EIPUploadedWebletsList", false);
                        }
                    }
                    else
                    {
                        RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                }
            }
            else
            {
                RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
            }

            base.SetValues();
        }

        /// <summary>
        /// Rebuilds the same summary entry as SetValues, passing false where SetValues passes true,
        /// and then copies the hidden fields into the loaded weblet. The hidden fields are the
        /// source, not the visible inputs, because import_button_click wrote its values there.
        /// </summary>
        public override void GetValues()
        {
            //Prevents the form from losing the upload file
            if (Session["importFile"] != null && importFile.PostedFile.FileName == null)
                importFile = (FileUpload)Session["importFile"];

            RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
            if (SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled)
            {
                if (SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.Enabled)
                {
                    if (SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode).Count > 0)
                    {
                        foreach (CWWLib.ConfigurationSet.Asset.EIPWeblets eipWeblet in SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == UploadedWebletActionMode))
                        {
                            AddToSummaryCollection(null, false, CWWLib.Common.GetString(eipWeblet.Name + ":" + eipWeblet.Version), null, "Asset_EIP_EIPUploadedWebletsList", false);
                        }
                    }
                    else
                    {
                        RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                }
            }
            else
            {
                RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
            }

            if (_EIPCustomWeblet != null)
            {
                // The weblet is tied to this asset's EIPID, enabled, stamped with the current time
                // and given the upload marker. The marker is what places it in the filtered
                // uploaded list and in the duplicate check in _BtnConfirm_Command.
                _EIPCustomWeblet.EntityID = this.SmartConfigSet.SmartAsset.EIPID;
                _EIPCustomWeblet.Name = hidAppName.Value;
                _EIPCustomWeblet.Enabled = true;
                _EIPCustomWeblet.Version = hidAppVersion.Value;
                _EIPCustomWeblet.DateUploaded = DateTime.Now;
                _EIPCustomWeblet.EIPActionMode = UploadedWebletActionMode;

                _EIPCustomWeblet.FileName = hidAppFile.Value;
                _EIPCustomWeblet.FilePath = hidAppPath.Value;
                _EIPCustomWeblet.SupportLink = hidAppLink.Value;
                _EIPCustomWeblet.Description = hidAppDesc.Value;
            }
            base.GetValues();
        }

        #endregion
    }
}
