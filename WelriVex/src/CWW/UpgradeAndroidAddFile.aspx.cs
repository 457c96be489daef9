/*
 * Code-behind for a Web Forms page that adds a new Android upgrade file or edits an existing one,
 * depending on whether the request carries a "fileId" parameter. Page_Load redirects home when
 * Android support is off, fills the upgrade type list, shows any file-size error passed back in
 * the query string, and on an edit fetches the stored record into the labels and description box.
 * On an add, btnSave_Click checks the extension, writes the file and optional attachment into a
 * fresh GUID folder under the upgrades directory, and then inserts a database record. On an edit,
 * saveEdit replaces the files in the stored folder and updates the record. Both buttons finish by
 * redirecting to the upgrade listing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.IO.Compression;
using System.Security;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.Entities;
using MimeZo.Models;
using EnumerationHelper = MimeZo.Models.EnumerationHelper;

namespace Obrefen.CWW
{
    public partial class UpgradeAndroidAddFile
        : CWWBasePage
    {
        /// <summary>
        /// Hooks Page_Init onto the Init event so that InitializeComponent runs before Page_Load.
        /// </summary>
        public UpgradeAndroidAddFile()
        {
            this.Init += new EventHandler(Page_Init);
        }

        //Original Uploaded File's Description 
        private string originalText = string.Empty;
        /// <summary>
        /// Page title and the selected left menu item are set through this field in
        /// Setup_PageTitle.
        /// </summary>
        protected MasterPageTitleMainFrame MasterPage;

        /// <summary>
        /// The order matters: the dropdown is filled with the first two members, so a list index of
        /// 0 means exactModel and 1 means containsModel. That index is stored as AufUpgradeType.
        /// nicModel never appears in the list.
        /// </summary>
        public enum upgradeFileType
        {
            exactModel = 0,
            containsModel,
            nicModel
        };

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

		#region web form designer generated code
		private void InitializeComponent()
		{   
		#endregion

		}

		#region Page
		protected void Page_Load(object sender, EventArgs e)
		{
            if ((!IsPostBack))
            {
                // Only checked on the first GET, so a postback is not redirected even when the
                // setting is off.
                if (!GS.gs_IsAndroidEnabled)
                {
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
                }
            }
            UpgradeAndroidFile afu = new UpgradeAndroidFile(new GlobalSettings());
            UpgradeAndroidFileData aufData = new UpgradeAndroidFileData();
            Setup_PageTitle();
            siteURL.Text = "http://www.support.example";
            // Items are added only while the list is empty, so postbacks that restore the list
            // from view state do not add duplicates.
            if (ddl_upgradeType.Items.Count == 0)
            {
                ddl_upgradeType.Items.Add(LangObject.getString(LangID, EnumerationHelper.Description(upgradeFileType.exactModel)));
                ddl_upgradeType.Items.Add(LangObject.getString(LangID, EnumerationHelper.Description(upgradeFileType.containsModel)));
            }
            if ((Request.QueryString["action"] != null) && (Request.QueryString["action"] == "fileSizeException"))
            {
                int fileSize = 0;
                // The query value is in bytes and is cut down to whole megabytes by integer
                // division: 157286400 / 1024 / 1024 = 150. A value under 1 MB shows as 0.
                fileSize = Convert.ToInt32(Request.QueryString["fileSize"].ToString());
                fileSize = fileSize / 1024 / 1024;
                string errorString = "Uploaded File Size is  " + fileSize + " MB, which exceeds the XDM limit. Check the notes section for more details.";
                // The English sentence is passed to getString as its key, so whatever that lookup
                // returns is shown on the upload validator.
                noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID,errorString), CWWLib.IconType.IT_ERROR);
                noNewFile.IsValid = false;
            }
            // Implicit sanity check, no "id" will be supplied in request.params if it's a new model being added
            if (Request.Params["fileId"] == null)
            {
                // With no fileId this is an add: the upload and attachment labels become
                // mandatory, and the "current file" labels stay hidden because there is nothing
                // stored yet.
                lbl_NewFile.Text = LangObject.getString(LangID, "SDE_UPGRADE_FILE");
                lbl_NewFile.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.LT_MANDATORY;
                lbl_UpgradeFiles.Visible = false;
                lbl_CurrentFile.Visible = false;

                lbl_NewAttachment.Text = LangObject.getString(LangID, "SDE_ATTACHMENT");
                lbl_NewAttachment.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.LT_MANDATORY;
                lbl_Attachment.Visible = false;
                lbl_CurrentAttachment.Visible = false;
            }
            // In an Edit request the upgrade file control is disabled
            if (Request.Params["fileId"] != null)
            {
                // During an edit the primary upload control is turned off, so saveEdit normally
                // finds no new upgrade file and keeps the current name.
                upgradeFile.Enabled = false;
            }
            // Label the upgrade file field in an Add request
            if ((!this.Page.IsPostBack) && (Request.Params["fileId"] == null))
            {
                lbl_NewFile.Text = LangObject.getString(LangID, "SDE_UPGRADE_FILE");
            }
                // It's an Edit request, hence display existing data
            else if (!this.Page.IsPostBack)
            {
                // fileId must parse as an int, or int.Parse throws here. The record fills both the
                // visible current-file label and the hidden lbl_DummyCurrentFile, which saveEdit
                // later reads back as the file name to keep.
                aufData = afu.GetUpgradeAndroidFileData(int.Parse(Request.Params["fileId"]));
                lbl_UpgradeFiles.Visible = true;
                lbl_DummyCurrentFile.Text = aufData.AupFileName;
                lbl_CurrentFile.Text = aufData.AupFileName;

                lbl_Attachment.Visible = true;
                lbl_CurrentAttachment.Text = aufData.AupAttachedFileName;
                lbl_NewAttachment.Text = LangObject.getString(LangID, "SDE_NEW_FILE");

                lbl_NewFile.Text = LangObject.getString(LangID, "SDE_NEW_FILE");
                lbl_NewAttachment.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.LT_NORMAL;
                lbl_NewFile.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.LT_NORMAL;
                originalText = aufData.AufDescription;
                // The stored description is appended to whatever the box already holds. It is also
                // kept in originalText, which saveEdit removes from the submitted text.
                txt_Description.Text += originalText;
                        
                // The stored upgrade type is the list index written at save time, so it is
                // restored by index and not by text.
                ddl_upgradeType.SelectedIndex = aufData.AufUpgradeType;
            }

            //Set the note under the upload fields based on the maximum allowed request length.
            //Since these are no longer regular inputs we need
            //to do this at run time.
            System.Configuration.Configuration myConfiguration = WebConfigurationManager.OpenWebConfiguration("/" + GS.gs_virtualDirectory);
            // MaxRequestLength is in kilobytes. The default of 4096 KB shows as 4096 / 1024 = 4 MB
            // in the note below.
            System.Web.Configuration.HttpRuntimeSection httpRunTime = (System.Web.Configuration.HttpRuntimeSection)myConfiguration.GetSection("system.web/httpRuntime");

            //set the note under the upload fields. 
            //The maximum request length value is stored in kilobytes, here we convert that value to display Megabytes.
            noteMain.Text = String.Format(getString("SDE_MAXIMUM_FILE_SIZE10"), (httpRunTime.MaxRequestLength / 1024));

            // Used only to decide whether the IIS 7+ instructions are added to the note.
            string _ServerSoftWare = Request.ServerVariables["SERVER_SOFTWARE"].ToString();

            //If IIS7 or above add instructions to increase request limit for IIS7+
            if (_ServerSoftWare.Contains("Microsoft-IIS"))
            {
                int _iisver = 0;
                //Parse version number from server string.
                //Server string will be Microsoft-IIS/x.x
                //where x.x is the version number.  Grab the major version
                if (int.TryParse(_ServerSoftWare.Substring(_ServerSoftWare.IndexOf("/") + 1).Split('.')[0], out _iisver))
                {
                    //Only display IIS7 information on IIS 7 or higher
                    if (_iisver >= 7)
                    {
                        noteMain.Text += "<br><br>" + getString("SDE_IIS7_HIGHER_VERSIONS");

                        // The text is HTML-decoded before it is assigned, so entity-encoded markup
                        // in the resource string reaches the label as markup.
                        IISMax.Text = Server.HtmlDecode(getString("SDE_TO_INCREASE_LIMIT"));
                        IISMax.Visible = true;
                    }
                }
            }
        }
		#endregion
        
        #region SE Page Title
        /// <summary>
        /// The same fileId test used in Page_Load picks the add or edit title, so the title always
        /// matches the mode the page is in.
        /// </summary>
        private void Setup_PageTitle()
        {
            this.MasterPage.SelectedLeftItem = "upgradeandroid";
            if (Request.Params["fileId"] == null)
            {
                this.MasterPage.Title = getString("SDE_ADD_ANDROID_TABLET");
            }
            else
            {
                this.MasterPage.Title = getString("SDE_EDIT_ANDROID_TABLET");
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Save the upgrade file and return to the upgrades listing
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Edit request: save the changes and return to the upgrades listing
            if (Request.Params["fileId"] != null)
            {
                try
                {
                    // A false result means a validator has already been marked invalid, so the
                    // page is shown again with that message and no redirect happens.
                    if (saveEdit() == false)
                    {
                        return;
                    }
                    string tab = Request.Params["tab"];
                    string returnURL = Request.Params["returnUrl"];
                    // Only an empty tab value is replaced with "wizards". The return URL passed on
                    // is always the fixed start page, whatever came in the request.
                    if (tab == "")
                    {
                        tab = "wizards";
                    }
                    returnURL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
                    Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidAddDelete.aspx?returnURL=" + returnURL + "&tab=" + tab);
                }
                catch (Exception ex)
                {
                    // Errors from saving the edit are logged, and their raw message is shown on
                    // the upload validator.
                    Logger.logError(ex);
                    noNewFile.ErrorMessage = genErrorText(ex.Message, CWWLib.IconType.IT_ERROR);
                    noNewFile.IsValid = false;
                }

            }
            else // If request is an add request, i.e., a new model file is being added to the Android Upgrade portfolio
            {
                // Set the request (script) timeout to 5 hours to avoid a timeout on large uploads.
                Server.ScriptTimeout = 18000;

                // verify that file even exists (due to client side validation)
                HttpPostedFile uploadFile = upgradeFile.PostedFile;
                if ((uploadFile != null) && (uploadFile.ContentLength > 0))
                {
                    // Index 0 is exactModel. Any other index is treated as the containsModel case.
                    bool isVerifiedUpgrade = (ddl_upgradeType.SelectedIndex == 0);
                    bool isSignedXaspUpgrade = !isVerifiedUpgrade;
                    
                    // Only the exact extensions ".xasp" and ".XASP" match. A mixed-case form such
                    // as ".Xasp" does not.
                    bool hasXasp = (Path.GetExtension(uploadFile.FileName) == ".xasp" || Path.GetExtension(uploadFile.FileName) == ".XASP");

                    // containsModel accepts any extension, while exactModel needs an .xasp file.
                    // Anything else falls to the invalid-extension message in the else branch.
                    if (isSignedXaspUpgrade || (isVerifiedUpgrade && hasXasp))
                    {
                        // Runs before anything is written to disk, so a refused upload leaves no
                        // folder behind.
                        if (RejectServerOnlyUpload())
                        {
                            return;
                        }
                        // save to the server
                        string fileName = Path.GetFileName(uploadFile.FileName);
                        string subDirectory = null;
                        string attachmentName = null;
                        string attachmentDirectory = null;
                        try
                        {
                            subDirectory = Server.MapPath("~/upgrades/");
                            // With no attachment posted, FileName is empty, so the name is empty
                            // and the attachment SaveAs below is skipped.
                            attachmentName = Path.GetFileName(attachment.PostedFile.FileName);
                            
                            // Create the Android sub directory in the upgrades folder
                            System.IO.DirectoryInfo subDirectories = new System.IO.DirectoryInfo(subDirectory);
                            string androidDirectory = "Android";
                            if (!Directory.Exists(Server.MapPath(androidDirectory)))
                            {
                                // CreateSubdirectory returns the existing folder without error
                                // when it is already there.
                                subDirectories.CreateSubdirectory(androidDirectory);
                            }

                            // Create a unique (guid) directory for this upgrade in the Android folder
                            string androidUpgradeDirectoryName = Guid.NewGuid().ToString();
                            System.IO.DirectoryInfo androidUpgradeDirectories = new System.IO.DirectoryInfo(subDirectory + "\\" + androidDirectory);
                            // The GUID and Attachment folders are created before SaveAs, because
                            // SaveAs will not create missing directories.
                            androidUpgradeDirectories.CreateSubdirectory(androidUpgradeDirectoryName);

                            // Create the Attachment folder in the guid folder
                            attachmentDirectory = "Attachment";
                            System.IO.DirectoryInfo attachmentDirectories = new System.IO.DirectoryInfo(subDirectory + "\\" + androidDirectory + "\\" + androidUpgradeDirectoryName);
                            attachmentDirectories.CreateSubdirectory(attachmentDirectory);

                            // Save Files
                            uploadFile.SaveAs(subDirectory + "\\" + androidDirectory + "\\" + androidUpgradeDirectoryName + "\\" + fileName);

                            if (attachment.PostedFile.FileName.Length != 0)
                            {
                                attachment.PostedFile.SaveAs(subDirectory + "\\" + androidDirectory + "\\" + androidUpgradeDirectoryName + "\\" + attachmentDirectory + "\\" + attachmentName);
                            }

                            // saved successfully, now save to the database
                            UpgradeAndroidFileData aufData = new UpgradeAndroidFileData();
                            UpgradeAndroidFile aup = new UpgradeAndroidFile(new GlobalSettings());
                            aufData.AupAttachedFileName = attachmentName;
                            aufData.AupFileName = fileName;
                            // Only the folder is stored, not the file name. saveEdit combines this
                            // path with the stored names, and with "\Attachment" for the
                            // attachment.
                            aufData.AupFilepath = Server.MapPath("~") + "\\upgrades\\" + androidDirectory + "\\" + androidUpgradeDirectoryName;
                            // ContentLength is the posted size in bytes.
                            aufData.AufFileSize = uploadFile.ContentLength;
                            aufData.AufDescription = txt_Description.Text.ToString();
                            aufData.AufUpgradeType = ddl_upgradeType.SelectedIndex;
                            // A zero ID marks a new record for the insert.
                            aufData.AupID = 0;
                            aup.InsertNewAndroidUpgradeFile(aufData);

                            // Redirect user back to index page
                            string tab = Request.Params["tab"];
                            string returnURL = Request.Params["returnUrl"];
                            if (tab == "")
                            {
                                tab = "wizards";
                            }
                            returnURL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
                            // The database record is written before this redirect, so the listing
                            // shows the new entry.
                            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidAddDelete.aspx?returnURL=" + returnURL + "&tab=" + tab);
                        }
                        catch (Exception exception)
                        {
                            // A failure at any point after the folders are made, whether in a file
                            // write or in the insert, is shown on the upload validator and logged.
                            // Folders and files already written are left in place.
                            noNewFile.ErrorMessage = genErrorText(exception.Message, CWWLib.IconType.IT_ERROR);
                            noNewFile.IsValid = false;
                            ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), exception);
                        }
                    }
                    else
                    {
                        noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_FILE_EXTENSION"), CWWLib.IconType.IT_ERROR);
                        noNewFile.IsValid = false;
                        return;
                    }
                }
                else
                {
                    // Reached when no file was posted or the posted file has zero length.
                    noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), CWWLib.IconType.IT_ERROR);
                    noNewFile.IsValid = false;
                }
            }
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Leaves without saving, using the same redirect target and "wizards" fallback for an
        /// empty tab as the save paths.
        /// </summary>
        protected void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            string tab = Request.Params["tab"];
            string returnURL = Request.Params["returnUrl"];
            if (tab == "")
            {
                tab = "wizards";
            }
            returnURL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidAddDelete.aspx?returnURL=" + returnURL + "&tab=" + tab);
        }
        #endregion

        #region Save edit
        /// <summary>
        /// Save the data in edit mode and return the user to the upgrades listing
        /// </summary>
        private bool saveEdit()
        {
            UpgradeAndroidFile aup = new UpgradeAndroidFile(new GlobalSettings());
            UpgradeAndroidFileData aufData = new UpgradeAndroidFileData();
            string fileName = string.Empty;
            string attachmentName = string.Empty;
            // Checked before any file is replaced, so one refused type aborts the whole edit with
            // nothing changed on disk or in the database.
            if (RejectServerOnlyUpload())
            {
                return false;
            }
            if (Request.Params["fileId"] != null)
            {
                // Upload File
                if ((upgradeFile.PostedFile != null) && (upgradeFile.PostedFile.ContentLength > 0))
                {
                    HttpPostedFile uploadFile = upgradeFile.PostedFile;
                    // file uploaded, write new file to server
                    aufData = aup.GetUpgradeAndroidFileData(int.Parse(Request.Params["fileId"]));
                    uploadReplacementFile(uploadFile, aufData.AupFilepath, aufData.AupFileName);
                    fileName = Path.GetFileName(uploadFile.FileName);
                }
                else
                {
                    // The hidden label was set from the record on the first GET and kept through
                    // view state, so the stored name is written back unchanged.
                    fileName = lbl_DummyCurrentFile.Text;
                }

                // Upload Attachment
                if ((attachment.PostedFile != null) && (attachment.PostedFile.ContentLength > 0))
                {
                    HttpPostedFile uploadFile = attachment.PostedFile;
                    // file uploaded, write new file to server
                    aufData = aup.GetUpgradeAndroidFileData(int.Parse(Request.Params["fileId"]));
                    // Attachments live in the Attachment subfolder of the record's folder, the
                    // same layout the add path creates.
                    uploadReplacementFile(uploadFile, aufData.AupFilepath + "\\Attachment", aufData.AupAttachedFileName);
                    attachmentName = Path.GetFileName(uploadFile.FileName);
                }
                else
                {
                    // With no new attachment, the name shown on the page is saved back as the
                    // attachment name.
                    attachmentName = lbl_CurrentAttachment.Text;
                }

                // Create new UpgradeDataObject for the new values
                UpgradeAndroidFileData updatedObject = new UpgradeAndroidFileData();

                // Strip off the original description text.
                string newDescription = txt_Description.Text;
                if ((originalText != null) && (originalText.Length > 0))
                {
                    // The last copy of the original text is cut out, so only the words added
                    // around it are saved. For example, with original "abc" and a submitted box of
                    // "note abc", the saved description is "note ".
                    newDescription = newDescription.Remove(newDescription.LastIndexOf(originalText), originalText.Length);
                }

                // Save data to object
                updatedObject.AupAttachedFileName = attachmentName;
                updatedObject.AupFileName = fileName;
                updatedObject.AufDescription = newDescription;
                updatedObject.AufUpgradeType = ddl_upgradeType.SelectedIndex;
                // Only the fields set here go to the update: names, description, type and ID. The
                // folder path and file size are not set on this object.
                updatedObject.AupID = int.Parse(Request.Params["fileId"]);

                // save the changes to the database
                aup.UpdateAndroidUpgradeFile(updatedObject);

            }
            return true;
        }

        /// <summary>
        /// The upgrade file and the attachment are stored under the web-served upgrades folder, so
        /// a posted file of a type the web server runs or keeps to itself (.aspx, .config, ...) is
        /// refused on its own validator instead of being stored.
        /// </summary>
        private bool RejectServerOnlyUpload()
        {
            // The upgrade file is checked before the attachment. The first refused file marks its
            // own validator and stops the loop, so at most one message is shown per save.
            foreach (Tuple<HttpPostedFile, System.Web.UI.WebControls.CustomValidator> upload in new[] { Tuple.Create(upgradeFile.PostedFile, noNewFile), Tuple.Create(attachment.PostedFile, noAttachment) })
            {
                // Empty or missing uploads are skipped, so a save without an attachment is judged
                // on the upgrade file alone.
                if (upload.Item1 != null && upload.Item1.ContentLength > 0 && XDMDownLoader.IsServerOnlyFile(Path.GetFileName(upload.Item1.FileName), string.Empty))
                {
                    upload.Item2.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_FILE_EXTENSION"), CWWLib.IconType.IT_ERROR);
                    upload.Item2.IsValid = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the new upload into subDirectory under its own name and then removes the old file.
        /// The new file is written first, so if SaveAs throws, the old file stays in place.
        /// </summary>
        private void uploadReplacementFile(HttpPostedFile uploadFile, string subDirectory, string oldName)
        {
            if ((uploadFile != null) && (uploadFile.ContentLength > 0))
            {
                string _fileDirectory = Path.GetDirectoryName(subDirectory);
                string fileName = Path.GetFileName(uploadFile.FileName);

                try
                {
                    // When the new name matches an existing file, SaveAs overwrites it.
                    uploadFile.SaveAs(subDirectory + "\\" + fileName);

                    System.IO.FileInfo oldFile = new System.IO.FileInfo(subDirectory + "\\" + oldName);
                    // The name comparison ignores case, so an upload that differs from the old
                    // name only in case overwrites it and is not deleted afterwards.
                    if (oldFile.Exists && !string.Equals(oldName, fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        oldFile.Delete();
                    }
                }
                catch (ArgumentException X)
                {
                    // Only these three exception types are caught and shown on the validator. Any
                    // other exception goes up to the catch in btnSave_Click, and saveEdit still
                    // goes on to update the record when one of these is caught.
                    noNewFile.ErrorMessage = genErrorText(X.Message, CWWLib.IconType.IT_ERROR);
                    noNewFile.IsValid = false;
                }
                catch (NotSupportedException X)
                {
                    noNewFile.ErrorMessage = genErrorText(X.Message, CWWLib.IconType.IT_ERROR);
                    noNewFile.IsValid = false;
                }
                catch (SecurityException X)
                {
                    noNewFile.ErrorMessage = genErrorText(X.Message, CWWLib.IconType.IT_ERROR);
                    noNewFile.IsValid = false;
                }
            }
        }
        #endregion
    }
}
