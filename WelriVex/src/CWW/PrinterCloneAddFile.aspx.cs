/*
 * Serves a page that either adds a printer clone file or shows a stored one, and the mode depends
 * only on whether the request carries a fileId parameter. On the first request, Page_Load either
 * shows input controls, with the model drop-down filled by populateModels, or shows read-only
 * labels filled from the stored record. Saving a new file checks the clone file's extension and
 * name length, the description length and the attachment's extension. It then writes both files
 * under a new GUID folder beneath upgrades\Clone, calls LogActivity and inserts a database record.
 * The save, cancel and back handlers all redirect to the same add/delete page, with a tab value
 * that falls back to "wizards" when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.PrinterClone;
using MimeZo.Internationalization;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using System.Web.Http;

namespace Obrefen.CWW
{
    /// <summary>
    /// Code-behind for the page, built on CWWBasePage. The protected fields hold the page's server
    /// controls, and ASP.NET assigns them from the controls whose IDs match the field names.
    /// </summary>
    public class PrinterCloneAddFile : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.TableRow exactModelRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Model;
        protected System.Web.UI.WebControls.DropDownList drp_ExactModel;
        protected System.Web.UI.WebControls.TableRow viewCloneFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CloneFiles;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CurrentFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_DummyCurrentFile;
        protected System.Web.UI.WebControls.TableRow newCloneFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NewFile;
        protected System.Web.UI.WebControls.FileUpload cloneFile;
        protected System.Web.UI.WebControls.CustomValidator noNewFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Attachment;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CurrentAttachment;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NewAttachment;
        protected System.Web.UI.WebControls.FileUpload attachment;
        protected System.Web.UI.WebControls.CustomValidator noAttachment;
        protected System.Web.UI.WebControls.TableRow DescriptionView;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Description;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_CurrentDescription;
        protected System.Web.UI.WebControls.TableRow description;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NewDescription;
        protected System.Web.UI.WebControls.TextBox txt_Description;
        protected System.Web.UI.WebControls.CustomValidator validComment;
        protected System.Web.UI.WebControls.TableRow userNameRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_User;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton userName;
        protected System.Web.UI.WebControls.TableRow updateDateRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton updateDate;
        protected System.Web.UI.WebControls.TableRow deleted;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton deletedCheck;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot noteBoundBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note DirectoryPermission;
        protected System.Web.UI.WebControls.TableRow SaveCancel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Save;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
        protected System.Web.UI.WebControls.TableRow Back;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Back;

        /// <summary>
        /// Text that saveEdit removes from the end of the edited description. The removal is
        /// skipped while this field holds no characters.
        /// </summary>
        private string originalText = "";

        /// <summary>
        /// Hooks Page_Init to the Init event, so InitializeComponent runs during page
        /// initialisation, before Page_Load.
        /// </summary>
        public PrinterCloneAddFile()
        {
            Page.Init += new EventHandler(Page_Init);
        }

        /// <summary>
        /// Runs on every request. Only the first request fills and toggles the rows, because on
        /// postbacks view state keeps those settings and the user's input.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The record loader is used only in the view branch. The empty data object is replaced
            // there by the loaded record.
            Obrefen.CWW.CWWLib.PrinterClone.PrinterCloneFile objPrinterCloneFile = new Obrefen.CWW.CWWLib.PrinterClone.PrinterCloneFile(new GlobalSettings());   
            PrinterCloneFileData objCloneData = new PrinterCloneFileData();     

            // Both helpers look only at the fileId parameter, so they also run on postbacks and
            // keep the title and the button rows in step with the mode.
            Setup_PageTitle();
            Setup_buttonClick();
            
            if (!User.Identity.IsAuthenticated)
            {
                Response.Redirect("");
            }

            // Shows the signed-in user's name. In view mode this is replaced below by the name
            // stored with the record.
            userName.Text = User.Identity.Name;
            if (!Page.IsPostBack)
            {
                userNameRow.Visible = true;    

                lbl_CloneFiles.Visible = true;
                lbl_Attachment.Visible = true;
                lbl_Description.Visible = true;

                // An absent fileId selects add mode. Setup_PageTitle, Setup_buttonClick,
                // rbtn_ExactModel_CheckedChanged and btnSave_Click use the same test, so all of
                // them agree on the mode.
                if (Request.Params["fileId"] == null)  // if new file
                {
                    bool CloneMgmt = CWWPro;  

                    lbl_Model.Visible = true;           
                    exactModelRow.Visible = true;       
                    // Filled only on the first request. populateModels appends items, so calling
                    // it on every postback would add each model again.
                    populateModels();

                    newCloneFile.Visible = true;
                    viewCloneFile.Visible = false;
                    lbl_NewAttachment.Visible = true;
                    attachment.Visible = true;
                    lbl_CurrentAttachment.Visible = false;
                    
                    DescriptionView.Visible = false;
                    description.Visible = true;

                    updateDateRow.Visible = false;
                }
                else // if viewing existing file
                {
                    // Int32.Parse throws on a fileId that is not an integer or is outside the
                    // Int32 range, for example "12a". Nothing in Page_Load catches that exception.
                    objCloneData = objPrinterCloneFile.GetPrinterCloneFileData(Int32.Parse(Request.Params["fileId"]));

                    lbl_Model.Visible = false;           
                    exactModelRow.Visible = false;       
                    
                    newCloneFile.Visible = false;
                    viewCloneFile.Visible = true;
                    // In view mode the stored clone file name and attachment name are shown as
                    // labels in place of the upload controls.
                    lbl_CurrentFile.Text = objCloneData.PcfFileName;
                    lbl_Attachment.Text = getString("SDE_ATTACHMENT_FILE");
                    
                    lbl_NewAttachment.Visible = false;
                    attachment.Visible = false;
                    lbl_CurrentAttachment.Visible = true;
                    lbl_CurrentAttachment.Text = objCloneData.PcfAttachedFileName;
                    
                    DescriptionView.Visible = true;
                    description.Visible = false;
                    lbl_CurrentDescription.Text = objCloneData.PcfDescription;

                    lbl_User.Text = getString("SDE_USER");
                    userName.Text = objCloneData.PcfUserName;

                    updateDateRow.Visible = true;
                    // Convert.ToString formats the upload date with the server's current culture.
                    updateDate.Text = Convert.ToString(objCloneData.PcfUploadedDate);
                    updateDate.TextSize = ButtonTextSizeType.MediumVerySmall;

                    deleted.Visible = true;
                    // The deleted flag is shown as text: the "no" string when false, the "yes"
                    // string when true.
                    if (objCloneData.PcfDeleted == false)
                    {
                        deletedCheck.Text = getString("SDE_NO");
                    }
                    else
                    {
                        deletedCheck.Text = getString("SDE_YES");
                    }
                }
            }            
            HttpRuntimeSection sr = (HttpRuntimeSection)System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/" + GS.gs_virtualDirectory).GetSection("system.web/httpRuntime");
            // The directory permission note is made visible on every request, in both modes.
            DirectoryPermission.Visible = true;
            
        }

        
        //Set the page title
        private void Setup_PageTitle()
        {
            // Marks the clone printers entry as selected in the master page's left menu. The title
            // then depends on the mode.
            MasterPage.SelectedLeftItem = "clonePrinters";
            if (Request.Params["fileId"] == null)  // if new file
            {
                MasterPage.Title = getString("SDE_ADD_CLONE_FILE");
            }
            else
            {
                MasterPage.Title = getString("SDE_VIEW_CLONE_FILE");
            }
            
        }

        /// <summary>
        /// Add mode shows only the Save and Cancel row, and view mode shows only the Back row. The
        /// two rows are never visible together.
        /// </summary>
        private void Setup_buttonClick()
        {
            if (Request.Params["fileId"] == null)  // if new file
            {
                SaveCancel.Visible = true;
                Back.Visible = false;
            }
            else // if viewing
            {
                SaveCancel.Visible = false;
                Back.Visible = true;
            }
        }
        
        //populate the drop models entered
        protected void populateModels()
        {
            // Lists the model names from the database. The using block closes the reader once
            // every row has been read.
            Obrefen.CWW.CWWLib.PrinterCloneModelDB db = new Obrefen.CWW.CWWLib.PrinterCloneModelDB(Dsn); 

            using (IDataReader reader = db.getAllModels())
            {
                while (reader.Read())
                {
                    // Reads the first column as a string. Each item's text and value are the
                    // escaped name, and btnSave_Click reads that value back through SelectedValue
                    // as the model name.
                    drp_ExactModel.Items.Add(SecurityCommon.Escape(reader.GetString(0))); //CWE-79 mitigation
                }
            }
            // Preselects the first model, so SelectedValue already holds a name when the user
            // saves without touching the list.
            drp_ExactModel.SelectedIndex = 0;
        }

        /// <summary>
        /// The drop-down can be enabled only in add mode. When a fileId is present it stays
        /// disabled.
        /// </summary>
        protected void rbtn_ExactModel_CheckedChanged(object sender, EventArgs e)
        {
            if (Request.Params["fileId"] == null)
            {
                drp_ExactModel.Enabled = true;
            }
            else
            {
                drp_ExactModel.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true when the file's creation time and last write time differ, and false when
        /// they are identical.
        /// </summary>
        protected bool CheckDate(FileInfo file)
        {
            if ((file.CreationTime) != (file.LastWriteTime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With a fileId, saves edits through saveEdit. Without one, validates and stores a new
        /// clone file and its optional attachment.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (Request.Params["fileId"] != null) //if editing
            {
                try
                {
                    if (saveEdit() == false)
                    {
                        return; //exit if there is error saving
                    }
                    else
                    {
                        String tab = Request.Params["tab"];
                        String returnUrl = Request.Params["returnUrl"];
                        // Only an empty tab value gets the default. A missing tab parameter stays
                        // null, and because concatenating null adds nothing, the URL then ends in
                        // "&tab=".
                        if (tab == "")
                        {
                            tab = "wizards";
                        }

                        // The returnUrl read from the request is overwritten, so the add/delete
                        // page always receives the clone start page as its return address.
                        returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";
                        
                        Response.Redirect("~/Wizards/PrinterClone/PrinterCloneAddDelete.aspx" +                     
                                         "?returnURL=" + returnUrl +                                                 
                                         "&tab=" + tab);                                                             
                    }
                }
                catch (Exception excp)
                {
                    Logger.logError(excp);
                }
                
            }
            else  //if adding new clone file
            {
                // The script timeout is in seconds, so 18000 allows the upload request up to five
                // hours.
                Server.ScriptTimeout = 18000;
                // The attachment is valid when it has no extension, which includes the case where
                // no attachment was posted, or when its extension matches a listed type, ignoring
                // case. Path.GetExtension keeps the leading dot. For example, if the list holds
                // ".txt", then "notes.TXT" passes.
                var arrAllowedFileTypes = CWWLib.GlobalSettings.getInstance().gs_AllowedFirmwareAttachmentTypes;
                var attachmentFileExtension = Path.GetExtension(attachment.FileName);
                var areValidExtensionsUploaded = attachmentFileExtension == ""
                                                || Array.Exists(arrAllowedFileTypes, ext => ext.Equals(attachmentFileExtension, StringComparison.OrdinalIgnoreCase));

                HttpPostedFile cloneFilePostedFile = cloneFile.PostedFile;
                // Continues only when a clone file was posted with at least one byte. An empty or
                // missing upload gets the no-file message.
                if ((cloneFilePostedFile != null) && (cloneFilePostedFile.ContentLength > 0))
                {
                    //Some validation
                    if ((Path.GetExtension(cloneFilePostedFile.FileName) == ".dlm") || (Path.GetExtension(cloneFilePostedFile.FileName) == ".DLM") || (Path.GetExtension(cloneFilePostedFile.FileName) == ".zip") || (Path.GetExtension(cloneFilePostedFile.FileName) == ".ZIP"))
                    {
                        // Reached only for .dlm or .zip written all in lower case or all in upper
                        // case. A name such as "image.Zip" falls through to the invalid-extension
                        // branch. GetFileName drops any client-side folder path from the posted
                        // name.
                        string fn = System.IO.Path.GetFileName(cloneFilePostedFile.FileName);
                        // The 32-character limit counts the extension.
                        // "printer_model_1234_backup_v2.dlm" is exactly 32 characters and passes,
                        // while one more character fails.
                        if (fn.Length > 32)
                        {
                            noNewFile.ErrorMessage = genErrorText(getString("SDE_NAME_CLONE_FILE"), IconType.Error);
                            noNewFile.IsValid = false;
                            return; //exit
                        }
                        else if (txt_Description.Text.Length > 512)
                        {
                            // A description longer than 512 characters is rejected before anything
                            // is written to disk.
                            validComment.ErrorMessage = genErrorText(getString("SDE_COMMENT_FIELD_LIMITED3"), IconType.Error);
                            validComment.IsValid = false;
                            return; //exit
                        }
                        else
                        {
                            string SaveLocation = Path.GetFullPath(cloneFilePostedFile.FileName);
                            string strPath = null;
                            string strName = null;
                            string attachmentsPath = null;
                            try
                            {
                                // The attachment extension is checked only after the clone file's
                                // name and the description pass. If it fails, no folder or file is
                                // created.
                                if (areValidExtensionsUploaded)
                                {
                                    strPath = Server.MapPath("~/upgrades/");
                                    // Holds an empty name when no attachment was posted. That
                                    // empty name is stored as the attachment file name.
                                    strName = Path.GetFileName(attachment.PostedFile.FileName);
                                    DirectoryInfo di = new DirectoryInfo(strPath);
                                    string strFolderName = "Clone"; // we save the Clone file in Clone folder 
                                    if (Directory.Exists(Server.MapPath(strFolderName)) == false) //if folder does not exist
                                    {
                                        // CreateSubdirectory does not fail when the folder already
                                        // exists, so uploads after the first still get past this
                                        // step.
                                        di.CreateSubdirectory(strFolderName);
                                    }
                                    // A new GUID folder for each upload means that two uploads
                                    // with the same file name never overwrite each other.
                                    string strName3 = Guid.NewGuid().ToString();// we give random foldername to each uploaded Clone file

                                    DirectoryInfo di2 = new DirectoryInfo(strPath + "\\" + strFolderName);
                                    // The resulting layout is upgrades\Clone\<guid>\<clone file>
                                    // with upgrades\Clone\<guid>\Attachment\<attachment>. For
                                    // example, "a.dlm" lands at upgrades\Clone\<guid>\a.dlm.
                                    di2.CreateSubdirectory(strName3);

                                    attachmentsPath = "Attachment";
                                    DirectoryInfo di3 = new DirectoryInfo(strPath + "\\" + strFolderName + "\\" + strName3);
                                    di3.CreateSubdirectory(attachmentsPath);

                                    cloneFilePostedFile.SaveAs(strPath + "\\" + strFolderName + "\\" + strName3 + "\\" + fn);

                                    // The FileInfo is read after SaveAs, so the creation and last
                                    // write times recorded below belong to the file on disk.
                                    FileInfo Cloneanfile = new FileInfo(strPath + "\\" + strFolderName + "\\" + strName3 + "\\" + fn);

                                    // The attachment is written only when the browser posted a
                                    // file name. Otherwise the Attachment folder stays empty.
                                    if (attachment.PostedFile.FileName.Length != 0)
                                    {
                                        attachment.PostedFile.SaveAs(strPath + "\\" + strFolderName + "\\" + strName3 + "\\" + attachmentsPath + "\\" + strName);
                                    }
                                    
                                    // The argument -1 tells LogActivity this is an addition. The
                                    // log entry is written before the insert, so it is recorded
                                    // even if the insert throws.
                                    LogActivity(-1);

                                    PrinterCloneFileData cloneffileData = new PrinterCloneFileData();
                                    PrinterCloneFile cloneFile = new PrinterCloneFile(new GlobalSettings());
                                    PrinterCloneModelDB cloneModel = new PrinterCloneModelDB(Dsn);

                                    cloneffileData.PcfModel = drp_ExactModel.SelectedValue.ToString();
                                    // The record stores the model's ID, found by looking up the
                                    // name taken from the drop-down.
                                    cloneffileData.PcfPcmID = cloneModel.getIDByModelName(cloneffileData.PcfModel);
                                    cloneffileData.PcfAttachedFileName = strName;
                                    cloneffileData.PcfFileName = fn;
                                    // Stores the GUID folder, not the file itself. saveEdit passes
                                    // this folder to uploadReplacementFile, which builds the
                                    // Attachment path from it.
                                    cloneffileData.PcfFilePath = Server.MapPath("~") + "\\upgrades\\" + strFolderName + "\\" + strName3;
                                    cloneffileData.PcfFileSize = cloneFilePostedFile.ContentLength;
                                    cloneffileData.PcfDescription = txt_Description.Text.ToString();
                                    cloneffileData.PcfUserName = User.Identity.Name;
                                    cloneffileData.PcfModifiedDate = Cloneanfile.LastWriteTime;
                                    cloneffileData.PcfCreatedDate = Cloneanfile.CreationTime;
                                    cloneffileData.PcfUploadedDate = DateTime.Now;
                                    // An ID of 0 marks a new record for InsertNewPrinterCloneFile.
                                    cloneffileData.PcfID = 0;

                                    cloneFile.InsertNewPrinterCloneFile(cloneffileData);

                                    String tab = Request.Params["tab"];
                                    String returnUrl = Request.Params["returnUrl"];
                                    if (tab == "")
                                    {
                                        tab = "wizards";
                                    }

                                    returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";
                                    // Passing false lets the response finish normally, so the
                                    // redirect does not raise an abort inside this try block.
                                    Response.Redirect("~/Wizards/PrinterClone/PrinterCloneAddDelete.aspx" +                   
                                                        "?returnURL=" + returnUrl +                                            
                                                        "&tab=" + tab,false);
                                }
                                else
                                {
                                    // An attachment with a disallowed extension stops the save
                                    // before any folder or file is created.
                                    noAttachment.ErrorMessage = genErrorText(getString("SDE_INVALID_FILE_EXTENSION"), IconType.Error);
                                    noAttachment.IsValid = false;
                                }
                        }
                        catch (Exception excp)
                        {
                            // Any failure while creating folders, saving files, logging or
                            // inserting is shown through the no-file validator using the
                            // exception's message, and is also written to the error log.
                            noNewFile.ErrorMessage = genErrorText(excp.Message, IconType.Error);
                            noNewFile.IsValid = false;
                            ErrorLog.getInstance().logError(getString("SDE_ERROR_CREATING_SAVING"), excp);
                        }
                    }
                    }                        
                    else // not a DLM or ZIP file
                    {
                        // A clone file that is neither .dlm nor .zip is rejected without touching
                        // the disk.
                        noNewFile.ErrorMessage = genErrorText(getString("SDE_INVALID_FILE_EXTENSION"), IconType.Error);
                        noNewFile.IsValid = false;
                        return; //exit
                    }
                }
                else //can't find the file
                {
                    // Reached when no clone file was posted or the posted file is empty.
                    noNewFile.ErrorMessage = genErrorText(getString("SDE_NO_FILE_NAME"), IconType.Error);
                    noNewFile.IsValid = false;
                }
            }
        }

        //cancels the update
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Discards any input and returns to the add/delete page, using the same tab default
            // and fixed return address as saving.
            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];
            if (tab == "")
            {
                tab = "wizards";
            }
            
            returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";
            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneAddDelete.aspx" +
                                "?returnURL=" + returnUrl +                                  
                                "&tab=" + tab);                                             
        }

        /// <summary>
        /// Leaves view mode and builds the same redirect as btnCancel_Click.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];
            if (tab == "")
            {
                tab = "wizards";
            }

            returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";
            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneAddDelete.aspx" +
                                "?returnURL=" + returnUrl +
                                "&tab=" + tab);
        }
       

        /// <summary>
        /// Replaces the clone file and the attachment when new ones are posted. Otherwise it keeps
        /// the names shown in the labels. It then updates the record's names, description and user
        /// by fileId and returns true.
        /// </summary>
        private bool saveEdit()
        {
            Obrefen.CWW.CWWLib.PrinterClone.PrinterCloneFile cloneFile = new Obrefen.CWW.CWWLib.PrinterClone.PrinterCloneFile(new GlobalSettings());
            Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData cFileData = new Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData();     
            String strFilename = "";
            String strAttachmentFilename = "";

            if (Request.Params["fileId"] != null) //only if editing a clone file
            {
                try
                {
                    string tab = Request.Params["tab"];
                    string returnUrl = Request.Params["returnUrl"];
                    if (tab == "")
                    {
                        tab = "wizards";
                    }

                    returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";
                    Response.Redirect("~/Wizards/PrinterClone/PrinterCloneAddDelete.aspx" +                    
                                        "?returnURL=" + returnUrl +                                            
                                        "&tab=" + tab);                                                       
                }
                catch (HttpException exc)
                {
                    Logger.logError(exc);
                }


                //if clone file is chosen                      
                if ((this.cloneFile.PostedFile != null) && (this.cloneFile.PostedFile.ContentLength > 0))
                {
                    // Keeps the posted clone file so it can be passed to uploadReplacementFile.
                    HttpPostedFile postedCloneFile = this.cloneFile.PostedFile as HttpPostedFile;

                    // Reloads the record to get its folder and current file name, so the old file
                    // can be removed after the new one is written.
                    cFileData = cloneFile.GetPrinterCloneFileData(Int32.Parse(Request.Params["fileId"]));
                    uploadReplacementFile(postedCloneFile, cFileData.PcfFilePath, cFileData.PcfFileName);
                    strFilename = System.IO.Path.GetFileName(postedCloneFile.FileName);
                }
                else
                {
                    // With no new clone file, the name already held by the label is kept.
                    strFilename = lbl_DummyCurrentFile.Text;
                }


                if ((attachment.PostedFile != null) && (attachment.PostedFile.ContentLength > 0))
                {
                    HttpPostedFile postedAttachment = attachment.PostedFile as HttpPostedFile;

                    // The record is loaded again here, so the attachment replacement does not
                    // depend on the clone file branch having run.
                    cFileData = cloneFile.GetPrinterCloneFileData(Int32.Parse(Request.Params["fileId"]));
                    uploadReplacementFile(postedAttachment, cFileData.PcfFilePath, cFileData.PcfAttachedFileName);
                    strAttachmentFilename = System.IO.Path.GetFileName(postedAttachment.FileName);


                }
                else
                {
                    // With no new attachment, the name shown in the current attachment label is
                    // kept.
                    strAttachmentFilename = lbl_CurrentAttachment.Text;
                }

                // update the file properties in db
                Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData data = new Obrefen.CWW.CWWLib.Entities.PrinterCloneFileData();
                string updatedDescription = txt_Description.Text;
                if ((originalText != null) && (originalText.Length > 0) && (updatedDescription != null))
                {
                    // Cuts the last occurrence of originalText out of the new description. For
                    // example, "note old" with "old" becomes "note ". If the text does not occur,
                    // LastIndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
                    updatedDescription = updatedDescription.Remove(updatedDescription.LastIndexOf(originalText), originalText.Length);
                }

                data.PcfAttachedFileName = strAttachmentFilename;
                data.PcfFileName = strFilename;
                data.PcfDescription = updatedDescription;
                data.PcfUserName = User.Identity.Name;
                // The record to update is identified by parsing fileId again. A non-numeric value
                // throws at this point.
                data.PcfID = Int32.Parse(Request.Params["fileId"]);


                cloneFile.UpdatePrinterCloneFile(data);
            }

            return true;

        }

        //subroutine to upload a new clone file when editing.
        private void uploadReplacementFile(HttpPostedFile uploadFile, string subDirectory, string oldName)
        {
            // A missing or empty upload is ignored, and no existing file is touched.
            if ((uploadFile != null) && (uploadFile.ContentLength > 0))
            {
                String strFilename = System.IO.Path.GetFileName(uploadFile.FileName);
                String path = System.IO.Path.GetDirectoryName(subDirectory);

                try
                {
                    // The new file is written into the Attachment subfolder of the stored folder
                    // first. Only after that is the file with the old name deleted.
                    uploadFile.SaveAs((subDirectory) + "\\Attachment\\" + strFilename);
                    FileInfo currentFile = new FileInfo((subDirectory) + "\\Attachment\\" + oldName);
                    // Deletes the old file only when it still exists.
                    if (currentFile.Exists)
                    {
                        currentFile.Delete();
                    }

                }
                catch (System.ArgumentException exc)
                {
                    // Argument, unsupported-path and security errors are turned into a message on
                    // the no-file validator. Other exceptions, such as IOException, go to the
                    // caller.
                    noNewFile.ErrorMessage = genErrorText(exc.Message, IconType.Error);
                    noNewFile.IsValid = false;
                }
                catch (System.NotSupportedException exc)
                {
                    noNewFile.ErrorMessage = genErrorText(exc.Message, IconType.Error);
                    noNewFile.IsValid = false;
                }
                catch (System.Security.SecurityException exc)
                {
                    noNewFile.ErrorMessage = genErrorText(exc.Message, IconType.Error);
                    noNewFile.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Runs through the handler attached in the constructor and calls InitializeComponent.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        ///<summary>
        /// Add a log event to the system log
        ///</summary>
        ///<param name="fileId">clone file id in the database</param>
        private void LogActivity(Int32 fileId)
        {
            // Builds log details only for fileId -1, which marks an added file. Any other ID
            // writes no log entry.
            List<LogEntryDetailChange> detailsChanges = new List<LogEntryDetailChange>();

            if (fileId == -1)       //if added a new clone file
            {
                string model = drp_ExactModel.SelectedItem.Text.ToString();
                HttpPostedFile cloneFilePostedFile = cloneFile.PostedFile;
                // Keeps the text after the last backslash: "C:\files\a.dlm" gives "a.dlm". A name
                // without a backslash gives LastIndexOf -1, so 0 is used and the whole name is
                // kept.
                string cloneFilename = cloneFilePostedFile.FileName.Substring(cloneFilePostedFile.FileName.LastIndexOf("\\") + 1);
                string attachmentFilename = "";
                if (attachment.PostedFile.FileName.Length != 0)
                {
                    attachmentFilename = attachment.PostedFile.FileName.Substring(attachment.PostedFile.FileName.LastIndexOf("\\") + 1);
                }
                string description = txt_Description.Text.ToString();

                // Each detail records an empty old value and the new value, because the clone file
                // is being added.
                detailsChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL", string.Empty, model));
                detailsChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CLONE_FILE", string.Empty, cloneFilename));

                // The attachment and description details are added only when they hold text, so
                // empty fields are left out of the entry.
                if (!string.IsNullOrEmpty(attachmentFilename))
                {
                    detailsChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ATTACHMENT", string.Empty, attachmentFilename));
                }

                if (!string.IsNullOrEmpty(description))
                {
                    detailsChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DESCRIPTION", string.Empty, description));
                }


                // Writes one entry with all the collected details, the remote user's ID and
                // address, and the fixed type key, format number and empty code.
                LogAnActivity.LogPrinterClone(LogEntrySources.WebGuiApplication,       // interface
                    getRemoteUserID(),                                      // userID
                    detailsChanges,                                         // details
                    getRemoteUserAddress(),                                 // userIDAddress
                    "SDE_PRINTER_CLONE_FILE2",                              // typeName
                    (short)2500,                                            // FormatID
                    string.Empty,                                  // Code
                    LogEntryTypes.Security);                                // logType
            }

        }

        private void InitializeComponent()
        {
        }

    }
}
