/*
 * Lets an operator add a printer firmware upgrade file record or edit an existing one, and the
 * presence of the fileId request parameter selects edit mode throughout. Page_Load fills the
 * manufacturer list and points the download-site link at the chosen manufacturer. When editing, it
 * also reads the stored record and locks the targeting controls to match it, and on every request
 * it builds a note about the upload size limit. btnSave_Click either hands an edit to saveEdit or
 * saves the new upload and optional attachment under ~/upgrades with a generated prefix, stores
 * the record through PrinterUpgradeFileDB.addUpdateFile, logs it and redirects to
 * xupgradeAddDelete.aspx. Three radio buttons choose exact-model, model-contains or NIC targeting,
 * every branch that tests drp_Manufacturer.SelectedIndex depends on the item order set by
 * AddManufacturer, and the change handlers keep these controls consistent with each other.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;
using PrinterUpgradeFileType = Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.PrinterUpgradeFileType;

namespace Obrefen.CWW
{
	/// <summary>
	/// Members used here without a declaration, such as Dsn, LangObject, LangID, GS, CWWPro,
	/// getString and genErrorText, come from CWWBasePage or its bases. ASP.NET creates a new page
	/// object for each request, so instance fields start from their initializers on every postback.
	/// </summary>
	public class xupgradeAddFile : CWWBasePage
	{
        /// <summary>
        /// ASP.NET binds these protected control fields to the markup controls with matching IDs.
        /// The code only reads and toggles them, so renaming one here needs the same change in the
        /// markup.
        /// </summary>
        protected MasterPageTitleMainFrame MasterPage;
        protected TableRow manuHeaderRow;
        protected StyledLabel StyledLabel1;
        protected TableRow manuNameRow;
        protected DropDownList drp_Manufacturer;
        protected TableRow upgradeSiteRow;
        protected StyledButton siteURL;
        protected TableRow exactModelRow;
        /// <summary>
        /// rbtn_ExactModel, rbtn_ModelContains and rbtn_nicModel form the targeting choice. Save
        /// and edit test them in that order, so if more than one were checked the exact-model
        /// branch would win.
        /// </summary>
        protected RadioButton rbtn_ExactModel;
        protected DropDownList drp_ExactModel;
        protected TableRow modelContainsRow;
        protected RadioButton rbtn_ModelContains;
        protected TextBox txt_ModelContains;
        protected CustomValidator noContainsModel;
        protected TableRow nicRow;
        protected RadioButton rbtn_nicModel;
        protected TextBox txt_nicModel;
        protected StyledLabel lbl_UpgradeFiles;
        protected StyledLabel lbl_CurrentFile;
        /// <summary>
        /// lbl_DummyCurrentFile holds the stored file name exactly as read from the record, while
        /// lbl_CurrentFile may show a localized substitute instead. saveEdit reuses the dummy
        /// label's text when no replacement file is uploaded.
        /// </summary>
        protected StyledLabel lbl_DummyCurrentFile;
        protected StyledLabel lbl_NewFile;
        protected FileUpload newFile;
        protected CustomValidator noNewFile;
        protected StyledLabel lbl_Attachment;
        protected StyledLabel lbl_CurrentAttachment;
        protected StyledLabel lbl_NewAttachment;
        protected FileUpload newAttachment;
        protected CustomValidator noAttachment;
        protected TextBox txt_Description;
        protected BoundBox_Foot noteBoundBox;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteMain;
        protected BoundBox_Foot_Note IISMax;
        protected StyledButton btn_Save;
        protected StyledButton btn_Cancel;

        /// <summary>
        /// The members are cast to int and passed to addUpdateFile as the target kind, so their
        /// positions are the stored values: exactModel 0, containsModel 1, nicModel 2. Reordering
        /// them changes what new records store.
        /// </summary>
        public enum upgradeFileType { exactModel, containsModel, nicModel };
        /// <summary>
        /// Filled only during the first, non-postback load in edit mode, from the record's
        /// description, and then appended to txt_Description. When it is non-empty, saveEdit
        /// removes the last occurrence of this text from the description box.
        /// </summary>
        private string originalText = "";
        // used to persist MFG
        private int persistManufacturer = -1;

        /// <summary>
        /// Hooks Page_Init to the Init event, and Page_Init only calls the empty
        /// InitializeComponent.
        /// </summary>
        public xupgradeAddFile() { this.Page.Init += new System.EventHandler(this.Page_Init); }

        #region Event Handling Routines		
		/// <summary>
		/// Runs on every request. It labels the three radio buttons, sets the title and shows any
		/// upload-size error passed back in the query string. On the first load only, it prepares
		/// add mode or edit mode, and on every request it rebuilds the size-limit note.
		/// </summary>
		protected void Page_Load(Object sender, EventArgs e)
		{
            // The local shares its type's name, so C# resolves the later
            // getManufacturerDownloadURL calls through this instance or through the type,
            // depending on whether that method is static.
            PrinterUpgradeFileDB PrinterUpgradeFileDB = new PrinterUpgradeFileDB(Dsn);
            this.rbtn_ExactModel.Text = LangObject.getString(LangID, "SDE_PRINTER_MODEL");
            this.rbtn_ModelContains.Text = LangObject.getString(LangID, "SDE_PRINTER_MODEL_CONTAINS");
            this.rbtn_nicModel.Text = LangObject.getString(LangID, "SDE_NETWORK_INTERFACE_CARD");
            Setup_PageTitle();

            // The fileSize value is taken as bytes and turned into whole megabytes by two integer
            // divisions: 5767168 / 1024 / 1024 gives 5, and 1048575 gives 0. A missing fileSize
            // makes ToString throw on null, and a non-numeric one makes Convert.ToInt32 throw.
            if (Request.QueryString["action"] != null && Request.QueryString["action"] == "fileSizeException")
            {
                int fileSize = 0;
                fileSize = Convert.ToInt32(Request.QueryString["fileSize"].ToString());
                fileSize = fileSize / 1024 / 1024;
                string strFileSize = "Uploaded File Size is  " + fileSize + " MB, which exceeds the XDM limit. Check the notes section for more details.";
                this.noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, strFileSize), IconType.error);
                // Setting IsValid to false on the custom validator makes its ErrorMessage show
                // without any validation having run.
                this.noNewFile.IsValid = false;
            }

            // special case where we only show new
            if (Request.Params["fileId"] == null)
            {
                // Add mode has no current file or attachment, so only the new-file and
                // new-attachment labels remain, restyled as bold titles. Request.Params also
                // searches form fields, cookies and server variables, not just the query string.
                this.lbl_NewFile.Text = LangObject.getString(LangID, "SDE_UPGRADE_FILE2");
                this.lbl_NewFile.Type = LabelType.BoldTitle;
                this.lbl_UpgradeFiles.Visible = false;
                this.lbl_CurrentFile.Visible = false;
                
                this.lbl_NewAttachment.Text = LangObject.getString(LangID, "SDE_ATTACHMENT");
                this.lbl_NewAttachment.Type = LabelType.BoldTitle;
                this.lbl_Attachment.Visible = false;
                this.lbl_CurrentAttachment.Visible = false;
            }                        

            // First load in add mode. On a postback in add mode neither branch runs, so the
            // dropdowns keep whatever state the controls restored themselves.
            if ((!this.Page.IsPostBack) && (Request.Params["fileId"] == null))
			{
                // This is the only place in the code that makes the manufacturer header, list and
                // site-link rows visible, and it does so only when CWWPro is true.
                if (CWWPro)
                {
                    this.manuHeaderRow.Visible = true;
                    this.manuNameRow.Visible = true;
                    this.upgradeSiteRow.Visible = true;

                    // set the MFG initially (if possible)
                    if (persistManufacturer >= 0)
                    {
                        drp_Manufacturer.SelectedIndex = persistManufacturer;
                    }
                }

                this.lbl_NewFile.Text = LangObject.getString(LangID, "SDE_UPGRADE_FILE2");
                // Exact model is the initial choice, so the model-contains box starts disabled.
                rbtn_ExactModel.Checked = true;
                txt_ModelContains.Enabled = false;
                // AddManufacturer runs only on a first load, in either add or edit mode; calling
                // it again in the same request would add the five items a second time.
                AddManufacturer();

                // After AddManufacturer the list has five items. A DropDownList with items and no
                // explicit selection reports index 0, so case 0 is the normal path. Each case
                // passes the same value AddManufacturer gave that item: index 3 gives "641", and
                // indexes 1 and 2 both give "11".
                int selection = this.drp_Manufacturer.SelectedIndex;
                switch (selection)
                {
                    case 0:
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("253");
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("253");
                        break;
                    case 1:
                    case 2:
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("11");
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("11");
                        break;
                    case 3:
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("641");
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("641");
                        break;
                    case 4:
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("20998");
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("20998");
                        break;
                }

                // The model list is cleared before populateSelectedModels, which only appends, so
                // the list ends up holding just the models for the selected manufacturer value.
                drp_ExactModel.Items.Clear();
                populateSelectedModels(drp_Manufacturer.SelectedValue);
            }
            else if (!this.Page.IsPostBack)
			{
                // set the MFG initially (if possible)
                if (persistManufacturer >= 0)
                {
                    drp_Manufacturer.SelectedIndex = persistManufacturer;
                }

                PrinterUpgradeFileDB upgradeFileDB = new PrinterUpgradeFileDB(Dsn);
                PrinterUpgradeModelDB model_db = new PrinterUpgradeModelDB(Dsn);

				// fileId must parse as an int, otherwise Int32.Parse throws FormatException. The
				// reader is advanced once and then read by column name for the rest of this
				// branch, which is why it stays open until the Close after the switch.
				IDataReader tempReader = upgradeFileDB.getFileInformation(Int32.Parse( Request.Params["fileId"]));
				tempReader.Read();

                AddManufacturer();

                lbl_UpgradeFiles.Visible = true;
                lbl_DummyCurrentFile.Text =  (string)tempReader["puf_filename"];
                // The stored file name is shown only for the two DownloadMethod values tested
                // here. For any other method a localized text is shown instead, while
                // lbl_DummyCurrentFile still keeps the real name.
                if ((int)tempReader["puf_upgradeMethod"] == (int)DownloadMethod.DIRECT || (int)tempReader["puf_upgradeMethod"] == (int)DownloadMethod.Honeywell)
                {
                    lbl_CurrentFile.Text = (string)tempReader["puf_filename"];
                }
                else
                {
                    lbl_CurrentFile.Text = Common.GetString("SDE_UPGRADE_FROM_XSM");
                }

                lbl_Attachment.Visible = true;
                // A DBNull attachment name becomes an empty string, and saveEdit passes that value
                // on unchanged when no new attachment is uploaded.
                lbl_CurrentAttachment.Text = (Convert.IsDBNull(tempReader["puf_AttachedFileName"]) ? string.Empty : (string)tempReader["puf_AttachedFileName"]);
                lbl_NewAttachment.Text = LangObject.getString(LangID, "SDE_NEW_FILE");
                lbl_NewFile.Text = LangObject.getString(LangID, "SDE_NEW_FILE");
                lbl_NewAttachment.Type = LabelType.Bold;
                lbl_NewFile.Type = LabelType.Bold;

                originalText = (string)tempReader["puf_description"];
                // += appends to any text the description box already holds rather than replacing
                // it, which is why saveEdit strips originalText back out by its last occurrence.
                txt_Description.Text += originalText;

				// The result of isExactModel picks the layout: 0 and 5 run identical exact-model
				// code, 1 is model contains and 2 is NIC. Any other value leaves the controls as
				// they were set above. In every listed case, drp_Manufacturer, the three radio
				// buttons, their inputs and newFile are all disabled.
				switch (upgradeFileDB.isExactModel(Int32.Parse(Request.Params["fileId"])))
				{
                    case 0:
                        //this is an example of ExactModel
                        drp_Manufacturer.Enabled = false;
						// The record's model name is added first, escaped with
						// SecurityCommon.Escape. populateSelectedModels then appends the
						// manufacturer's models after it and sets SelectedIndex to 0, so the
						// record's model remains the one shown.
						drp_ExactModel.Items.Add(SecurityCommon.Escape(model_db.getModelNameByModelId((int)tempReader["puf_pumID"])));
						drp_ExactModel.Enabled = false;
						rbtn_ExactModel.Enabled = false;
                        rbtn_ExactModel.Checked = true;
						exactModelRow.Visible = true;

						modelContainsRow.Visible = true;
						rbtn_ModelContains.Checked = false;
						rbtn_ModelContains.Enabled = false;
						txt_ModelContains.Enabled = false;

						nicRow.Visible = false;
						rbtn_nicModel.Checked = false;
						rbtn_nicModel.Enabled = false;
						txt_nicModel.Enabled = false;
						newFile.Enabled = false;

                        populateSelectedModels(drp_Manufacturer.SelectedValue);

                        //getting the right manufacturer for the selection box
                        //doesn't always work but at least it's not always the first
                        //manufacturer.
                        drp_Manufacturer.SelectedIndex = 0;
                        // The link comes from the record's puf_manufacturerID rather than from the
                        // dropdown, so it matches the stored record even though the dropdown is
                        // forced to index 0.
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
						break;
					case 1:
                        //this is an example of ContainsModel
                        if (tempReader["puf_manufacturerID"].ToString() != drp_Manufacturer.SelectedValue)
                        {
                            // Reached when the record's manufacturer differs from the first item's
                            // value, which SelectedValue returns here because nothing has been
                            // selected explicitly. The exact-model row is hidden and only the
                            // model-contains row stays visible, checked but disabled.
                            drp_Manufacturer.Enabled = false;

                            exactModelRow.Visible = false;
                            rbtn_ExactModel.Checked = false;
                            rbtn_ExactModel.Enabled = false;
                            drp_ExactModel.Enabled = false;

                            modelContainsRow.Visible = true;
                            txt_ModelContains.Enabled = false;
                            rbtn_ModelContains.Enabled = false;
                            rbtn_ModelContains.Checked = true;

                            nicRow.Visible = false;
                            rbtn_nicModel.Checked = false;
                            rbtn_nicModel.Enabled = false;
                            txt_nicModel.Enabled = false;

                            newFile.Enabled = false;

                            populateSelectedModels(drp_Manufacturer.SelectedValue);

                            //select the record's manufacturer in the selection box
                            txt_ModelContains.Text = (string)tempReader["puf_modelContains"];
                            // FindByValue returns the first item with the record's value, so a
                            // stored "11" selects index 1, never index 2. If no item has that
                            // value, FindByValue returns null, IndexOf gives -1 and the selection
                            // is cleared.
                            drp_Manufacturer.SelectedIndex = drp_Manufacturer.Items.IndexOf(drp_Manufacturer.Items.FindByValue(tempReader["puf_manufacturerID"].ToString()));
                            this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                            this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                        }
                        else
                        {
                            // The record's manufacturer equals the first item's value. Unlike the
                            // branch above, the exact-model row stays visible but disabled, and
                            // the dropdown stays at index 0.
                            drp_Manufacturer.Enabled = false;

                            exactModelRow.Visible = true;
                            rbtn_ExactModel.Checked = false;
                            rbtn_ExactModel.Enabled = false;
                            drp_ExactModel.Enabled = false;

                            modelContainsRow.Visible = true;
                            rbtn_ModelContains.Checked = true;
                            txt_ModelContains.Enabled = false;
                            rbtn_ModelContains.Enabled = false;

                            nicRow.Visible = false;
                            rbtn_nicModel.Checked = false;
                            rbtn_nicModel.Enabled = false;
                            txt_nicModel.Enabled = false;

                            newFile.Enabled = false;

                            populateSelectedModels(drp_Manufacturer.SelectedValue);

                            //getting the right manufacturer for the selection box
                            //doesn't always work but at least it's not always the first
                            //manufacturer.
                            txt_ModelContains.Text = (string)tempReader["puf_modelContains"];
                            drp_Manufacturer.SelectedIndex = 0;
                            this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                            this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                        }
						break;
					case 2:
						//this is an example of NicModel
						drp_Manufacturer.Enabled = false;
						
						exactModelRow.Visible = false;
						rbtn_ExactModel.Checked = false;
						rbtn_ExactModel.Enabled = false;
						drp_ExactModel.Enabled = false;

						modelContainsRow.Visible = false;
						rbtn_ModelContains.Checked = false;
						rbtn_ModelContains.Enabled = false;
						txt_ModelContains.Enabled = false;

						nicRow.Visible = true;
						rbtn_nicModel.Checked = true;
						rbtn_nicModel.Enabled = false;
						txt_nicModel.Enabled = false;

						newFile.Enabled = false;

                        populateSelectedModels(drp_Manufacturer.SelectedValue);

						//getting the right manufacturer for the selection box
						//doesn't always work but at least it's not always the first
						//manufacturer.
						txt_nicModel.Text = (string)tempReader["puf_nicModel"];
						// NIC records always show the third item, index 2, whatever
						// puf_manufacturerID holds; only the link below uses the stored id.
						drp_Manufacturer.SelectedIndex = 2;
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());

						break;
                    // Same steps as case 0, so a change to one of these two exact-model cases
                    // usually has to be made in both.
                    case 5:
                        //this is an example of ExactModel
                        drp_Manufacturer.Enabled = false;
                        drp_ExactModel.Items.Add(SecurityCommon.Escape(model_db.getModelNameByModelId((int)tempReader["puf_pumID"])));
                        drp_ExactModel.Enabled = false;
                        rbtn_ExactModel.Enabled = false;
                        rbtn_ExactModel.Checked = true;
                        exactModelRow.Visible = true;

                        modelContainsRow.Visible = true;
                        rbtn_ModelContains.Checked = false;
                        rbtn_ModelContains.Enabled = false;
                        txt_ModelContains.Enabled = false;

                        nicRow.Visible = false;
                        rbtn_nicModel.Checked = false;
                        rbtn_nicModel.Enabled = false;
                        txt_nicModel.Enabled = false;
                        newFile.Enabled = false;

                        populateSelectedModels(drp_Manufacturer.SelectedValue);

                        //getting the right manufacturer for the selection box
                        //doesn't always work but at least it's not always the first
                        //manufacturer.
                        drp_Manufacturer.SelectedIndex = 0;
                        this.siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                        this.siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL(tempReader["puf_manufacturerID"].ToString());
                        break;
                }
                // Closed only after every column read, including those inside the switch.
                tempReader.Close();
			}

            // MaxRequestLength is in kilobytes, so dividing by 1024 gives whole megabytes: 4096
            // gives 4 and 3000 gives 2. The number fills the format placeholder of the
            // SDE_MAXIMUM_FILE_SIZE10 string, and the configuration opened belongs to the virtual
            // directory named by GS.gs_virtualDirectory.
            HttpRuntimeSection section = (HttpRuntimeSection)System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/" + GS.gs_virtualDirectory).GetSection("system.web/httpRuntime");
            noteMain.Text = string.Format(getString("SDE_MAXIMUM_FILE_SIZE10"), (section.MaxRequestLength / 1024));

            //below code is to show note for IIS7 environments
            string serverSoftware = Request.ServerVariables["SERVER_SOFTWARE"].ToString();
            // For a value of the form Microsoft-IIS/N.M, the text after the first slash is split
            // at the dots and its first part is parsed. A number of 7 or more appends the note and
            // shows IISMax. With no slash, IndexOf returns -1, the whole string is used, TryParse
            // fails and no note is added.
            if (serverSoftware.Contains("Microsoft-IIS"))
            {
                int iISVersionNumber = 0;
                if (int.TryParse(serverSoftware.Substring(serverSoftware.IndexOf("/") + 1).Split('.')[0], out iISVersionNumber))
                {
                    if (iISVersionNumber >= 7)
                    {
                        // The extra note is joined to the size note with HTML break tags rather
                        // than plain line breaks.
                        noteMain.Text = noteMain.Text + "<br><br>" + getString("SDE_IIS7_HIGHER_VERSIONS");
                        IISMax.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Appends five items in a fixed order that Page_Load,
        /// drp_Manufacturer_SelectedIndexChanged, btnSave_Click and saveEdit all rely on by index.
        /// The second and third items share the value "11", so code that must tell them apart tests
        /// SelectedIndex rather than SelectedValue. The values are also the ids passed to
        /// getManufacturerDownloadURL.
        /// </summary>
        private void AddManufacturer()
        {
            drp_Manufacturer.Items.Add(new ListItem("Obrefen", "253"));
            drp_Manufacturer.Items.Add(new ListItem("HP Printer Upgrade", "11"));
            drp_Manufacturer.Items.Add(new ListItem("HP JetDirect Upgrade", "11"));
            drp_Manufacturer.Items.Add(new ListItem("Brivotix Upgrade", "641"));
            drp_Manufacturer.Items.Add(new ListItem("Honeywell", "20998"));
        }

        // sets up the titlebar and tabs on the top
        private void Setup_PageTitle()
        {
            // Highlights the upgrade entry in the master page's left menu and titles the page as
            // add or edit according to fileId.
            this.MasterPage.SelectedLeftItem = "upgrade";

            if (Request.Params["fileId"] == null)
                this.MasterPage.Title = getString("SDE_ADD_SOFTWARE_FILE");
            else
                this.MasterPage.Title = getString("SDE_EDIT_SOFTWARE_FILE");
            // The localized note is sanitized by SanitizerCenter, and then the two-character
            // sequences backslash-n and backslash-r are removed. The C# literals "\\n" and "\\r"
            // are those escapes written out as text, not real line breaks.
            this.IISMax.Text = SanitizerCenter.GetSafeHtmlFragment(Common.GetString("SDE_TO_INCREASE_LIMIT")).Replace("\\n", string.Empty).Replace("\\r", string.Empty);
        }

		/// <summary>
		/// Edit mode, flagged by fileId, goes through saveEdit and then redirects. Add mode
		/// validates and saves the upload, writes the record and redirects. Each failure path sets
		/// a validator message and leaves the user on the same page.
		/// </summary>
		protected void btnSave_Click(Object sender, EventArgs e)
		{
            #region edit

            if (Request.Params["fileId"] != null)
			{
                try
                {
                    // saveEdit returns false only after it has set a validator message, so
                    // returning here re-renders the page showing that message.
                    if (!saveEdit())
                    {
                        return;
                    }

                    string tab = Request.Params["tab"];
                    string returnUrl = Request.Params["returnUrl"];

                    // An absent tab parameter is null, not "", so it skips this default and falls
                    // through to the final else, the same path as "wizards".
                    if (tab == "")
                    {
                        tab = "wizards";
                    }

                    // For devices the returnUrl is always overwritten, for nextdm it gets a
                    // default only when empty, and every other tab returns to xupgradeStart.aspx.
                    // The last branch spells the parameter returnURL, and a null returnUrl
                    // concatenates as an empty string.
                    if (tab == "devices")
                    {
                        returnUrl = "~/Devices/Printers/displayGroup.aspx";
                        Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                    }
                    else if (tab == "nextdm")
                    {
                        if (returnUrl == "")
                        {
                            returnUrl = "~/FirmwarePolicy/Index";
                        }
                        Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                    }
                    else
                    {
                        returnUrl = "~/Wizards/Upgrade/xupgradeStart.aspx";
                        Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnUrl + "&tab=" + tab);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised here is logged and the page renders again, showing a
                    // message only if saveEdit set one.
                    Logger.logError(ex);
                }
			}
            #endregion
            #region add
            else
            {
                // Allows the request 18000 seconds, five hours, to finish processing a large
                // upload.
                Server.ScriptTimeout = 18000;
                System.Web.HttpPostedFile uploadFile = newFile.PostedFile;

                // A missing upload, or one with zero bytes, ends with the SDE_NO_FILE_NAME
                // message.
                if (uploadFile != null && uploadFile.ContentLength > 0)
                {
                    // Only the file name's extension is checked, through IsAllowedFirmwareFile.
                    if (IsAllowedFirmwareFile(uploadFile))
                    {
                        string strFileName = GetClientFileName(uploadFile.FileName);

                        // The attachment is validated before anything is written, so a rejected
                        // attachment leaves no saved files behind.
                        if (!ValidateAttachment(newAttachment.PostedFile))
                        {
                            return;
                        }

                        string strUploadDir = null;
                        string attachmentFilename = null;
                        string localFileDir = null;

                        try
                        {
                            strUploadDir = Server.MapPath("~/upgrades/");

                            string attachmentFile = newAttachment.PostedFile.FileName;
                            attachmentFilename = GetClientFileName(attachmentFile);

                            // The prefix is the day, month and year digits run together without
                            // separators, followed by the hour and a value from
                            // SecureRandomNumberGenerator.Next(). Every saved file is named
                            // prefix_filename in ~/upgrades, and the prefix is also the last
                            // segment of the path stored by addUpdateFile. uploadReplacementFile
                            // later reads that segment back so replacements are named the same
                            // way.
                            localFileDir = System.DateTime.Today.Day.ToString() + System.DateTime.Today.Month.ToString() + System.DateTime.Today.Year.ToString() + System.DateTime.Today.Hour.ToString() + MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next();

                            DirectoryInfo dirInfo = new DirectoryInfo(strUploadDir);

                            PrinterUpgradeFileDB printerUpgradeFileDB = new PrinterUpgradeFileDB(Dsn);

                            // Exact-model targeting saves the file, and the attachment if one was
                            // chosen, without any further model lookup. The download method stays
                            // 0 except when the manufacturer value is "20998", the fifth item.
                            if (rbtn_ExactModel.Checked)
                            {
                                uploadFile.SaveAs(strUploadDir + @"\" + localFileDir + "_" + strFileName);

                                if (!(newAttachment.PostedFile.FileName.Length == 0))
                                {
                                    newAttachment.PostedFile.SaveAs(strUploadDir + @"\" + localFileDir + "_" + attachmentFilename);
                                }
                                int downloadMethod = 0;
                                if (drp_Manufacturer.SelectedValue == "20998")
                                {
                                    downloadMethod = (int)DownloadMethod.Honeywell;
                                }
                                int upgradeType = (int)PrinterUpgradeFileType.NormalGeneric;

                                // The arguments are the selected model name, the manufacturer
                                // value, the directory path ending in the prefix without a file
                                // name, the bare file name, the description, the size in bytes,
                                // the attachment name, target kind 0, the download method and
                                // NormalGeneric.
                                printerUpgradeFileDB.addUpdateFile(drp_ExactModel.SelectedItem.Value.ToString(),
                                    drp_Manufacturer.SelectedValue, Server.MapPath("~") + @"\upgrades\" + localFileDir,
                                    strFileName, txt_Description.Text, uploadFile.ContentLength, attachmentFilename, (int)upgradeFileType.exactModel, downloadMethod, upgradeType);

                                // Logs the activity before redirecting; LogActivity acts only when
                                // given -1.
                                LogActivity(-1);

                                string tab = Request.Params["tab"];
                                string returnUrl = Request.Params["returnUrl"];

                                if (tab == "")
                                {
                                    tab = "wizards";
                                }

                                // Only the exact-model branch writes an ActionLog entry, and only
                                // for the devices and default tabs. Redirect(url, false) does not
                                // end the response, so execution carries on to the end of the
                                // method. The nextdm branch uses the one-argument overload, which
                                // does end the response.
                                if (tab == "devices")
                                {
                                    returnUrl = "~/Devices/Printers/displayGroup.aspx";

                                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTER_UPGRADE_FILE1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                                    Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab, false);
                                }
                                else if (tab == "nextdm")
                                {
                                    if (returnUrl == "")
                                    {
                                        returnUrl = "~/FirmwarePolicy/Index";
                                    }
                                    Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                                }
                                else
                                {
                                    returnUrl = "~/Wizards/Upgrade/xupgradeStart.aspx";

                                    ActionLog.addActionLog(GS, "SDE_WIZARDS", "SDE_UPGRADE", "SDE_PRINTER_UPGRADE_FILE1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                                    Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnUrl + "&tab=" + tab, false);
                                }

                            }
                            else if (rbtn_ModelContains.Checked)
                            {
                                // For any non-null text the three tests amount to one emptiness
                                // check. Whitespace-only text is not trimmed, so it passes.
                                if ((txt_ModelContains.Text != null) && (txt_ModelContains.Text.Length != 0) && (txt_ModelContains.Text != ""))
                                {
                                    PrinterUpgradeModelDB model_db = new PrinterUpgradeModelDB(Dsn);

                                    IList list = null;

                                    // Indexes 0 and 4 look models up by text alone, indexes 1 and
                                    // 2 restrict the lookup to "11", and index 3 restricts it to
                                    // "641". Any other index leaves list null and reaches the
                                    // no-match message.
                                    if (drp_Manufacturer.SelectedIndex.ToString() == "0")
                                    {
                                        list = model_db.getModelByContainsList(txt_ModelContains.Text);
                                    }
                                    else if (drp_Manufacturer.SelectedIndex.ToString() == "1" || drp_Manufacturer.SelectedIndex.ToString() == "2")
                                    {
                                        list = model_db.getNonObrefenModelByContainsList(txt_ModelContains.Text, "11");
                                    }
                                    else if (drp_Manufacturer.SelectedIndex.ToString() == "3")
                                    {
                                        list = model_db.getNonObrefenModelByContainsList(txt_ModelContains.Text, "641");
                                    }
                                    else if (drp_Manufacturer.SelectedIndex.ToString() == "4")
                                    {
                                        list = model_db.getModelByContainsList(txt_ModelContains.Text);
                                    }

                                    // Files are written only after at least one model matches the
                                    // text, so text with no matches saves nothing.
                                    if ((list != null) && (list.Count > 0))
                                    {
                                        uploadFile.SaveAs(strUploadDir + @"\" + localFileDir + "_" + strFileName);

                                        if (!(newAttachment.PostedFile.FileName.Length == 0))
                                        {
                                            newAttachment.PostedFile.SaveAs(strUploadDir + @"\" + localFileDir + "_" + attachmentFilename);
                                        }

                                        // The same index decides the stored manufacturer and the
                                        // download method: index 0 uses DIRECT, 1 to 3 use ALLUNIX
                                        // and 4 uses the fifth item's method. All of them store
                                        // target kind 1.
                                        if (drp_Manufacturer.SelectedIndex.ToString() == "0")
                                        {
                                            printerUpgradeFileDB.addUpdateFile(txt_ModelContains.Text,
                                                "253", Server.MapPath("~") + @"\upgrades\" + localFileDir,
                                                strFileName, txt_Description.Text, uploadFile.ContentLength, attachmentFilename, (int)upgradeFileType.containsModel, (int)DownloadMethod.DIRECT, (int)PrinterUpgradeFileType.NormalGeneric);

                                            LogActivity(-1);
                                        }
                                        else if (drp_Manufacturer.SelectedIndex.ToString() == "1" || drp_Manufacturer.SelectedIndex.ToString() == "2")
                                        {
                                            printerUpgradeFileDB.addUpdateFile(txt_ModelContains.Text,
                                                "11", Server.MapPath("~") + @"\upgrades\" + localFileDir,
                                                strFileName, txt_Description.Text, uploadFile.ContentLength, attachmentFilename, (int)upgradeFileType.containsModel, (int)DownloadMethod.ALLUNIX, (int)PrinterUpgradeFileType.NormalGeneric);

                                            LogActivity(-1);
                                        }
                                        else if (drp_Manufacturer.SelectedIndex.ToString() == "3")
                                        {
                                            printerUpgradeFileDB.addUpdateFile(txt_ModelContains.Text,
                                                "641", Server.MapPath("~") + @"\upgrades\" + localFileDir,
                                                strFileName, txt_Description.Text, uploadFile.ContentLength, attachmentFilename, (int)upgradeFileType.containsModel, (int)DownloadMethod.ALLUNIX, (int)PrinterUpgradeFileType.NormalGeneric);

                                            LogActivity(-1);
                                        }
                                        else if (drp_Manufacturer.SelectedIndex.ToString() == "4")
                                        {
                                            printerUpgradeFileDB.addUpdateFile(txt_ModelContains.Text,
                                                "20998", Server.MapPath("~") + @"\upgrades\" + localFileDir,
                                                strFileName, txt_Description.Text, uploadFile.ContentLength, attachmentFilename, (int)upgradeFileType.containsModel, (int)DownloadMethod.Honeywell, (int)PrinterUpgradeFileType.NormalGeneric);

                                            LogActivity(-1);
                                        }

                                        string tab = Request.Params["tab"];
                                        string returnUrl = Request.Params["returnUrl"];

                                        if (tab == "")
                                        {
                                            tab = "wizards";
                                        }

                                        if (tab == "devices")
                                        {
                                            returnUrl = "~/Devices/Printers/displayGroup.aspx";

                                            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab, false);
                                        }
                                        else if (tab == "nextdm")
                                        {
                                            if (returnUrl == "")
                                            {
                                                returnUrl = "~/FirmwarePolicy/Index";
                                            }
                                            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                                        }
                                        else
                                        {
                                            returnUrl = "~/Wizards/Upgrade/xupgradeStart.aspx";

                                            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnUrl + "&tab=" + tab, false);
                                        }
                                    }
                                    else
                                    {
                                        // The {0} in the localized message is replaced with the
                                        // text the user entered.
                                        noContainsModel.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_CONTAINING").Replace("{0}", txt_ModelContains.Text), IconType.error);
                                        noContainsModel.IsValid = false;
                                    }
                                }
                                else
                                {
                                    noContainsModel.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MODEL_CANNOT_BE1"), IconType.error);
                                    noContainsModel.IsValid = false;
                                }
                            }
                            else if (rbtn_nicModel.Checked)
                            {
                                // Unlike the model-contains text, the NIC text is trimmed before
                                // it is checked and stored, so "  abc " is stored as "abc".
                                string nicModel = txt_nicModel.Text.Trim();

                                if (nicModel.Length != 0)
                                {
                                    PrinterUpgradeModelDB model_db = new PrinterUpgradeModelDB(Dsn);

                                    IList list = model_db.getNicModel(nicModel);

                                    if (list.Count > 0)
                                    {
                                        uploadFile.SaveAs(strUploadDir + @"\" + localFileDir + "_" + strFileName);

                                        if (!(newAttachment.PostedFile.FileName.Length == 0))
                                        {
                                            newAttachment.PostedFile.SaveAs(strUploadDir + @"\" + localFileDir + "_" + attachmentFilename);
                                        }

                                        // NIC files are always stored against manufacturer "11"
                                        // with DownloadMethod.NIC and target kind 2, whatever the
                                        // dropdown shows.
                                        printerUpgradeFileDB.addUpdateFile(nicModel,
                                            "11", Server.MapPath("~") + @"\upgrades\" + localFileDir,
                                            strFileName, txt_Description.Text, uploadFile.ContentLength, attachmentFilename, (int)upgradeFileType.nicModel, (int)DownloadMethod.NIC, (int)PrinterUpgradeFileType.NormalGeneric);

                                        // save was successful and ready to log
                                        LogActivity(-1);

                                        string tab = Request.Params["tab"];
                                        string returnUrl = Request.Params["returnUrl"];

                                        if (tab == "")
                                        {
                                            tab = "wizards";
                                        }

                                        if (tab == "devices")
                                        {
                                            returnUrl = "~/Devices/Printers/displayGroup.aspx";

                                            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab, false);
                                        }
                                        else if (tab == "nextdm")
                                        {
                                            if (returnUrl == "")
                                            {
                                                returnUrl = "~/FirmwarePolicy/Index";
                                            }
                                            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                                        }
                                        else
                                        {
                                            returnUrl = "~/Wizards/Upgrade/xupgradeStart.aspx";
                                            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnUrl + "&tab=" + tab, false);
                                        }

                                    }
                                    else
                                    {
                                        // NIC errors reuse the noContainsModel validator and the
                                        // same messages as model contains.
                                        noContainsModel.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_CONTAINING").Replace("{0}", nicModel), IconType.error);
                                        noContainsModel.IsValid = false;
                                    }
                                }
                                else
                                {
                                    noContainsModel.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MODEL_CANNOT_BE1"), IconType.error);
                                    noContainsModel.IsValid = false;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // Any exception from saving or storing shows its message in noNewFile
                            // and is logged through ErrorLog with a localized summary.
                            noNewFile.ErrorMessage = genErrorText(exc.Message, IconType.error);
                            noNewFile.IsValid = false;
                            ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), exc);
                        }
                    }
                    else
                    {
                        // A disallowed extension is rejected before the attachment is examined or
                        // anything is saved.
                        noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CHOOSE_VALID_FIRMWARE"), IconType.error);
                        noNewFile.IsValid = false;
                        return;
                    }
                }
                else
                {
                    noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), IconType.error);
                    noNewFile.IsValid = false;
                }
            }
            #endregion
        }

        //Cancel ends you up in xupgradeAddDelete.aspx
        protected void btnCancel_Click(Object sender, EventArgs e)
		{
            // Unlike save, cancel keeps an incoming returnUrl for every tab and fills in a default
            // only when the value is exactly "". A null returnUrl skips the default and adds
            // nothing to the query, and a null tab reaches the final branch.
            string tab = Request.Params["tab"];
            string returnUrl = Request.Params["returnUrl"];

            if (tab == "")
            {
                tab = "wizards";
            }

            if (tab == "devices")
            {
                if (returnUrl == "")
                {
                    returnUrl = "~/Devices/Printers/displayGroup.aspx";
                }
                Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                return;
            }
            else if (tab == "nextdm")
            {
                if (returnUrl == "")
                {
                    returnUrl = "~/FirmwarePolicy/Index";
                }
                Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
                return;
            }
            else
            {
                if (returnUrl == "")
                {
                    returnUrl = "~/Wizards/Upgrade/xupgradeStart.aspx";
                }
                Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnUrl + "&tab=" + tab);
                return;
            }
        }
        #endregion

        #region Routines	
        /// <summary>
        /// Appends, without clearing, the first column of each row from getSelectedModels, escaped
        /// with SecurityCommon.Escape, and then selects the first item if there is one.
        /// Convert.ToInt32 throws FormatException for an empty or non-numeric value and returns 0
        /// for null.
        /// </summary>
        protected void populateSelectedModels(string selectedValue)
		{
			PrinterUpgradeModelDB model_db = new PrinterUpgradeModelDB(Dsn);

			IDataReader reader = model_db.getSelectedModels(Convert.ToInt32(selectedValue));

			while (reader.Read())
			{
				drp_ExactModel.Items.Add(SecurityCommon.Escape(reader.GetString(0)));
			}
			reader.Close();
            if (drp_ExactModel.Items.Count > 0)
            {
                drp_ExactModel.SelectedIndex = 0;
            }
		}

		/// <summary>
		/// Appends each manufacturer name from getManufacturers as both the text and the value,
		/// after passing it through SanitizerCenter.GetSafeHtmlFragment, and then selects the first
		/// item. These items carry names as their values, not the ids that AddManufacturer uses.
		/// </summary>
		protected void populateManufacturers()
		{
			PrinterUpgradeModelDB model_db = new PrinterUpgradeModelDB(Dsn);

    		IDataReader reader = model_db.getManufacturers();
			while (reader.Read())
			{
				drp_Manufacturer.Items.Add(SanitizerCenter.GetSafeHtmlFragment(reader.GetString(0)));
			}
            drp_Manufacturer.SelectedIndex = 0;
		}
        #endregion
            #region Events

        /// <summary>
        /// Enables the model list and unchecks and disables the other two inputs, but does not set
        /// its own Checked state.
        /// </summary>
        protected void rbtn_ExactModel_CheckedChanged(object sender, EventArgs e)
		{
            drp_ExactModel.Enabled = true;
			txt_ModelContains.Enabled = false;
			rbtn_ModelContains.Checked = false;
			txt_nicModel.Enabled = false;
			rbtn_nicModel.Checked = false;
					
		}

		protected void rbtn_ModelContains_CheckedChanged(object sender, EventArgs e)
		{
            txt_ModelContains.Enabled = true;
			rbtn_ExactModel.Checked = false;
			drp_ExactModel.Enabled = false;
			txt_nicModel.Enabled = false;
			rbtn_nicModel.Checked = false;
		}

		/// <summary>
		/// Unlike the other two handlers, it also sets its own radio button's Checked to true.
		/// </summary>
		protected void rbtn_nicModel_CheckedChanged(object sender, EventArgs e)
		{
            txt_nicModel.Enabled = true;
            rbtn_nicModel.Checked = true;
			txt_ModelContains.Enabled = false;
			rbtn_ModelContains.Checked = false;
			rbtn_ExactModel.Checked = false;
			drp_ExactModel.Enabled = false;
		}

        /// <summary>
        /// Updates the record named by fileId using the checked targeting option. It returns false
        /// only when a new file has a disallowed extension or the new attachment fails
        /// ValidateAttachment, and in both cases it sets the matching message first. Otherwise it
        /// returns true, even when no radio button is checked and nothing is updated.
        /// </summary>
        private bool saveEdit()
        {
            #region save edit

            int upgradeType = (int)PrinterUpgradeFileType.NormalGeneric;

            PrinterUpgradeFileDB printerUpgradeFileDB = new PrinterUpgradeFileDB(Dsn);

            string newFileName = "";
            string newAttachmentFileName = "";
            int pumid = 0;
            string manufacturerId = "";
            string modelContains = "";
            string nicmodel = "";

            if (Request.Params["fileId"] != null)
            {
                // A replacement file is saved under the record's existing prefix through
                // uploadReplacementFile, and its bare name is stored. Without one, the stored name
                // kept in lbl_DummyCurrentFile is reused.
                if ((newFile.PostedFile != null) && (newFile.PostedFile.ContentLength > 0))
                {
                    System.Web.HttpPostedFile uploadFile = newFile.PostedFile;
                    if (!IsAllowedFirmwareFile(uploadFile))
                    {
                        noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CHOOSE_VALID_FIRMWARE"), IconType.error);
                        noNewFile.IsValid = false;
                        return false;
                    }
                    uploadReplacementFile(uploadFile, printerUpgradeFileDB.getPathById(Int32.Parse(Request.Params["fileId"])));
                    newFileName = GetClientFileName(uploadFile.FileName);
                }
                else
                {
                    newFileName = this.lbl_DummyCurrentFile.Text;
                }

                // The attachment follows the same rule, falling back to the name shown in
                // lbl_CurrentAttachment.
                if (newAttachment.PostedFile != null && newAttachment.PostedFile.ContentLength > 0)
                {
                    System.Web.HttpPostedFile uploadFile = newAttachment.PostedFile;
                    if (!ValidateAttachment(uploadFile))
                    {
                        return false;
                    }
                    uploadReplacementFile(uploadFile, printerUpgradeFileDB.getPathById(Int32.Parse(Request.Params["fileId"])));
                    newAttachmentFileName = GetClientFileName(uploadFile.FileName);
                }
                else
                {
                    newAttachmentFileName = this.lbl_CurrentAttachment.Text;
                }

                if (rbtn_ExactModel.Checked)
                {
                    // The model name chosen in the list is turned back into its id for storage.
                    pumid = new PrinterUpgradeModelDB(Dsn).getIDByModelName(drp_ExactModel.SelectedItem.Value.ToString());
                    manufacturerId = drp_Manufacturer.SelectedValue;

                    // For example, originalText "base" with box text "base extra" gives
                    // LastIndexOf 0, and removing four characters leaves " extra".
                    string newDescription = txt_Description.Text;
                    if (originalText != null && originalText.Length > 0)
                    {
                        newDescription = newDescription.Remove(newDescription.LastIndexOf(originalText), originalText.Length);
                    }
                    printerUpgradeFileDB.updateFileInformationExact(Int32.Parse(Request.Params["fileId"]), pumid, manufacturerId, newFileName, newAttachmentFileName, newDescription);
                }
                else if (rbtn_ModelContains.Checked)
                {

                    modelContains = txt_ModelContains.Text;
                    string pMfg;
                    string newDescription = txt_Description.Text;

                    // Index 0 stores "253" with DIRECT, 3 stores "641" with ALLUNIX, 4 stores
                    // "20998" with the fifth item's method, and every other index, including 1 and
                    // 2, stores "11" with ALLUNIX. The variable named upgradeType carries a
                    // DownloadMethod value here and is passed as the last argument.
                    if (drp_Manufacturer.SelectedIndex.ToString() == "0")
                    {
                        pMfg = "253";
                        upgradeType = (int)DownloadMethod.DIRECT;
                    }
                    else if (drp_Manufacturer.SelectedIndex.ToString() == "3")
                    {
                        pMfg = "641";
                        upgradeType = (int)DownloadMethod.ALLUNIX;
                    }
                    else if (drp_Manufacturer.SelectedIndex.ToString() == "4")
                    {
                        pMfg = "20998";
                        upgradeType = (int)DownloadMethod.Honeywell;
                    }
                    else
                    {
                        pMfg = "11";
                        upgradeType = (int)DownloadMethod.ALLUNIX;
                    }
                    if (originalText != null && originalText.Length > 0)
                    {
                        newDescription = newDescription.Remove(newDescription.LastIndexOf(originalText), originalText.Length);
                    }

                    printerUpgradeFileDB.updateFileInformationModelContains(Int32.Parse(Request.Params["fileId"]), modelContains, pMfg, 
                        newFileName, newAttachmentFileName, newDescription, upgradeType);
                }
                else if (rbtn_nicModel.Checked)
                {
                    // NIC edits always store manufacturer "11" and DownloadMethod.NIC, and the
                    // text is stored untrimmed, unlike in the add path.
                    nicmodel = txt_nicModel.Text;
                    string pMfg;
                    string newDescription = txt_Description.Text;
                    upgradeType = (int)DownloadMethod.NIC;

                    pMfg = "11";

                    if (originalText != null && originalText.Length > 0)
                    {
                        newDescription = newDescription.Remove(newDescription.LastIndexOf(originalText), originalText.Length);
                    }

                    printerUpgradeFileDB.updateFileInformationNicModel(Int32.Parse(Request.Params["fileId"]), nicmodel, pMfg, 
                        newFileName, newAttachmentFileName, newDescription, upgradeType);
                }



            }
            #endregion
            return true;
        }

        // The upgrade file's extension must be one of the allowed firmware file types.
        private static bool IsAllowedFirmwareFile(HttpPostedFile uploadFile)
        {
            // GetExtension keeps the dot, so "FW.BIN" yields ".BIN" and matches ".bin" regardless
            // of case; the configured entries therefore need the leading dot. Only the name is
            // checked, never the file contents.
            string[] allowedFirmwareFileTypes = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_AllowedFirmwareFileTypes;
            string upgradeFileExtension = System.IO.Path.GetExtension(uploadFile.FileName);
            return Array.Exists(allowedFirmwareFileTypes, (ext) => ext.Equals(upgradeFileExtension, StringComparison.OrdinalIgnoreCase));
        }

        private bool ValidateAttachment(HttpPostedFile uploadFile)
        {
            bool isValid = true;
            // Validation happens only when an attachment with content is posted and the
            // WizardsUpgradeValidateAttachmentMimeType app setting is exactly "true"; otherwise
            // the attachment is accepted. Despite the setting's name, the check compares
            // extensions, in the same way as IsAllowedFirmwareFile.
            if (uploadFile != null && uploadFile.ContentLength> 0 && System.Configuration.ConfigurationManager.AppSettings["WizardsUpgradeValidateAttachmentMimeType"] == "true")
            {
                string[] allowedFirmwareAttachmentTypes = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_AllowedFirmwareAttachmentTypes;    
                string attachmentFileExtension = System.IO.Path.GetExtension(uploadFile.FileName);

                System.Predicate<string> uploadFileMatch = (ext) => { return ext.Equals(attachmentFileExtension, StringComparison.OrdinalIgnoreCase); };

                if (!Array.Exists(allowedFirmwareAttachmentTypes, uploadFileMatch))
                {
                    noAttachment.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_FILE_EXTENSION"), IconType.error);
                    noAttachment.IsValid = false;
                    return false;
                }
            }
            return isValid;
        }

        // if manufacturer changes, update exact and manufacturer
        // if model contains, update model contains
		protected void drp_Manufacturer_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Rebuilds the targeting controls for the newly chosen item and stores its index in
            // persistManufacturer. Items 0 and 4 offer exact model, preselected, plus model
            // contains, and reload the model list. Items 1 and 3 offer model contains only, and
            // item 2 offers NIC only. Each case also points siteURL at that item's value.
            PrinterUpgradeFileDB PrinterUpgradeFileDB = new PrinterUpgradeFileDB(Dsn);
			int selection;
			selection =  drp_Manufacturer.SelectedIndex;
			switch (selection)
			{
				// IMPORTANT:  If you modify the order of the mfrs above, update these case statements too !!!!!!!!!!!!!!!
				case 0: 
                    // initial setting of MFG with exact model
                    persistManufacturer = drp_Manufacturer.SelectedIndex;

                    // make corresponding fields visible
                    exactModelRow.Visible = true;
					modelContainsRow.Visible = true;
					nicRow.Visible = false;

                    // set exact model settings
					drp_ExactModel.Enabled = true;
					rbtn_ExactModel.Enabled = true;
                    rbtn_ExactModel.Checked = true;

                    // model contains settings
                    rbtn_ModelContains.Checked = false;
                    rbtn_ModelContains.Enabled = true;
                    // The model-contains radio stays enabled while its text box is disabled, so
                    // the user can still switch, and rbtn_ModelContains_CheckedChanged then
                    // enables the box. This case only hides the NIC row and does not reset the NIC
                    // radio or its text.
                    txt_ModelContains.Enabled = false;
                    txt_ModelContains.Text = "";

                    // set the manufacturer URL
                    siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("253");
                    siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("253");

                    // reset the exact model selection
                    drp_ExactModel.Items.Clear();

                    // repopulate the exact model selection
                    populateSelectedModels(drp_Manufacturer.SelectedValue);
					break;
				case 1: 
                    // check persistence of MFG
                    persistManufacturer = drp_Manufacturer.SelectedIndex;

                    // show corresponding fields
                    exactModelRow.Visible = false;
                    // The second item shares the value "11" with the third but offers model
                    // contains only; the third item is the only one that shows the NIC row.
                    modelContainsRow.Visible = true;
					nicRow.Visible = false;

                    // enable model contains
                    rbtn_ModelContains.Checked = true;
                    rbtn_ModelContains.Enabled = true;
                    txt_ModelContains.Enabled = true;

                    // exact text settings
                    rbtn_ExactModel.Checked = false;
                    rbtn_ExactModel.Enabled = false;
                    drp_ExactModel.Enabled = false;

                    // nic settings
                    rbtn_nicModel.Checked = false;
                    rbtn_nicModel.Enabled = false;
                    txt_nicModel.Enabled = false;

                    // reset text fields
                    txt_ModelContains.Text = "";
                    txt_nicModel.Text = "";

                    // set the manufacturer site url
                    siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("11");
                    siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("11");
                    break;
				case 2: 
                    // check persistence of MFG
                    persistManufacturer = drp_Manufacturer.SelectedIndex;

                    // show corresponding fields
                    exactModelRow.Visible = false;
                    modelContainsRow.Visible = false;
					nicRow.Visible = true;

                    // model contains settings
                    rbtn_ModelContains.Checked = false;
                    rbtn_ModelContains.Enabled = false;
                    txt_ModelContains.Enabled = false;

					drp_ExactModel.Enabled = false;
					rbtn_ExactModel.Checked = false;
					rbtn_ExactModel.Enabled = false;

                    // nic settings
                    rbtn_nicModel.Checked = true;
                    rbtn_nicModel.Enabled = true;
                    txt_nicModel.Enabled = true;

                    // reset text field
                    txt_ModelContains.Text = "";
                    txt_nicModel.Text = "";

                    // set the url
                    siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("11");
                    siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("11");
                    break;
				case 3: 
                    // check persistence of MFG
                    persistManufacturer = drp_Manufacturer.SelectedIndex;
                    // brivotix
					exactModelRow.Visible = false;
					modelContainsRow.Visible = true;
					nicRow.Visible = false;

                    // model contains settings
                    rbtn_ModelContains.Checked = true;
                    rbtn_ModelContains.Enabled = true;
                    txt_ModelContains.Enabled = true;

					drp_ExactModel.Enabled = false;
					rbtn_ExactModel.Checked = false;
					rbtn_ExactModel.Enabled = false;
					
					
                    rbtn_nicModel.Checked = false;
                    rbtn_nicModel.Enabled = false;
                    txt_nicModel.Enabled = false;

                    // reset text fields
                    txt_ModelContains.Text = "";
                    txt_nicModel.Text = "";

                    // set the url
                    siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("641");
                    siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("641");
					break;
				case 4: 
                    // Honeywell
                    // check persistence of MFG
                    persistManufacturer = drp_Manufacturer.SelectedIndex;
                    // Same layout as item 0, but the link and the model list use the fifth item's
                    // value "20998".
                    exactModelRow.Visible = true;
                    modelContainsRow.Visible = true;
                    nicRow.Visible = false;

                    // enable the exact model
                    drp_ExactModel.Enabled = true;
                    rbtn_ExactModel.Enabled = true;
                    rbtn_ExactModel.Checked = true;

                    // initially disable model contains
                    rbtn_ModelContains.Checked = false;
                    rbtn_ModelContains.Enabled = true;
                    txt_ModelContains.Enabled = false;
                    txt_ModelContains.Text = "";

                    // upgrade site URL for Honeywell
                    siteURL.NavigateUrl = PrinterUpgradeFileDB.getManufacturerDownloadURL("20998");

                    // display Honeywell firmware upgrade URL
                    siteURL.Text = PrinterUpgradeFileDB.getManufacturerDownloadURL("20998");

                    // clear model selection
                    drp_ExactModel.Items.Clear();

                    // populate model selection
                    populateSelectedModels(drp_Manufacturer.SelectedValue);
                    break;
			}
		}

		// returns the last segment of a client-supplied file name, whichever separator the client used
		private static string GetClientFileName(string clientFileName)
		{
			// "C:\fw\a.bin" and "fw/a.bin" both give "a.bin". A name with no separator makes
			// LastIndexOfAny return -1, so Substring(0) returns it whole, and a name ending in a
			// separator gives "".
			return clientFileName.Substring(clientFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
		}

		private void uploadReplacementFile(System.Web.HttpPostedFile uploadFile, string subDirectory)
		{
			if ((uploadFile != null) && (uploadFile.ContentLength > 0))
			{
				string fileName = GetClientFileName(uploadFile.FileName);

				string strUploadDir=null;

				string localRemoteDirectory = subDirectory.Substring(subDirectory.LastIndexOf("\\") +1);
				try
				{
					strUploadDir = Server.MapPath("~/upgrades/");

					uploadFile.SaveAs(strUploadDir + @"\" + localRemoteDirectory +"_" + fileName);
				}
				catch (HttpException e)
				{
                    noNewFile.ErrorMessage = genErrorText(e.Message, IconType.error);
                    noNewFile.IsValid = false;
				}
			}
		}

        #endregion
        #region Generated Code
        /// <summary>
        /// Called through the handler attached in the constructor, and does nothing beyond calling
        /// InitializeComponent.
        /// </summary>
        protected void Page_Init(Object sender, EventArgs e) { InitializeComponent(); }

        // This logs the activity of add new obrefen or containsmodel or nicmodel 
        private void LogActivity(int fileId)
        {
            // Only fileId -1 does anything, and every caller in this class passes -1. It records
            // the manufacturer text, then either the model-contains text or the exact model text,
            // then the file name, and adds the attachment and description under the conditions
            // below before writing one Add entry.
            System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> lstlogEntries = new System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();

            if (fileId == -1)
            {
                string strmanuname = drp_Manufacturer.SelectedItem.Text.ToString();
                string strModelName = drp_ExactModel.SelectedItem.Text.ToString();
                string strModelContians = txt_ModelContains.Text.ToString();

                System.Web.HttpPostedFile uploadFile = newFile.PostedFile;
                string fileName = GetClientFileName(uploadFile.FileName);
                string attachmentFileName = "";

                if (!(newAttachment.PostedFile.FileName.Length == 0))
                {
                    attachmentFileName = GetClientFileName(newAttachment.PostedFile.FileName);
                }

                string strDescription = txt_Description.Text.ToString();
                

                lstlogEntries.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MANUFACTURER_NAME", string.Empty, strmanuname));

                if (rbtn_ModelContains.Checked)
                {
                    lstlogEntries.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL_CONTAINS", string.Empty, strModelContians));
                }
                else
                {
                    lstlogEntries.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL", string.Empty, strModelName));
                }

                lstlogEntries.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_UPGRADE_FILE2", string.Empty, fileName));

                // The attachment is logged only when one was given, the exact-model radio is not
                // checked, and the manufacturer text is neither of the two items with value "11".
                // A model-contains upload with an attachment for the fourth item therefore logs
                // the attachment.
                if ((!string.IsNullOrEmpty(attachmentFileName))
                    &&
                    (!rbtn_ExactModel.Checked)
                    &&
                    (strmanuname != "HP Printer Upgrade" && strmanuname != "HP JetDirect Upgrade"))
                {
                    lstlogEntries.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ATTACHMENT", string.Empty, attachmentFileName));
                }

                // The description is logged under the same conditions, except that only the third
                // item's text excludes it, so the second item logs a description but not an
                // attachment.
                if ((!string.IsNullOrEmpty(strDescription))
                    &&
                    (!rbtn_ExactModel.Checked)
                    &&
                    (strmanuname != "HP JetDirect Upgrade"))
                {
                    lstlogEntries.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DESCRIPTION", string.Empty, strDescription));
                }

                // Written with source WebConsoleManage, the caller's user id and address, the
                // message key SDE_PRINTER_UPGRADE_FILE4, the number 2300 as given and entry type
                // Add.
                Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogUpgradePrinters(Obrefen.CWW.CWWLib.Entities.LogEntrySources.WebConsoleManage, getRemoteUserID(), lstlogEntries, getRemoteUserAddress()
                    , "SDE_PRINTER_UPGRADE_FILE4", 2300
                    , string.Empty, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Add);
            }
        }
		/// <summary>
		/// Empty, and exists only so that Page_Init has something to call.
		/// </summary>
		private void InitializeComponent() { }
		#endregion
	}
}
