using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using System.Web.Configuration;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using System.IO;

namespace Obrefen.CWW
{
    public partial class InitialAndroidUpgrade : CWWBasePage
    {
        /// <summary>
        /// Set at the start of btnSave_Click from the FileUpload control; uploadNewFile reads it,
        /// so it is only valid within the same postback.
        /// </summary>
        HttpPostedFile httpPostedFile = null;
        
        /// <summary>
        /// The Android check, the data load and the size notes run only on the first request; the
        /// bottom note is set on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!GS.gs_IsAndroidEnabled)
                {
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
                }
                DisplayData();

                // MaxRequestLength is in kilobytes, so dividing by 1024 shows megabytes: 10240 KB
                // appears as 10.
                var section = (HttpRuntimeSection)WebConfigurationManager.OpenWebConfiguration("/" + GS.gs_virtualDirectory).GetSection("system.web/httpRuntime");
                noteMain.Text = string.Format(getString("SDE_MAXIMUM_FILE_SIZE10"), section.MaxRequestLength/1024);

                // Reads the major version after the first '/', so "Microsoft-IIS/10.0" parses
                // as 10.
                string serverSoftware = Request.ServerVariables["SERVER_SOFTWARE"].ToString();
                if (serverSoftware.Contains("Microsoft-IIS"))
                {
                    int iisVersion = 0;
                    if (int.TryParse(serverSoftware.Substring(serverSoftware.IndexOf("/") + 1).Split('.')[0], out iisVersion))
                    {
                        if (iisVersion >= 7)
                        {
                            noteMain.Text = noteMain.Text + "<br><br>" + getString("SDE_IIS7_HIGHER_VERSIONS");
                            IISMax.Visible = true;
                        }
                    }
                }
            }

            bottomNote.Text = LangObject.getString(LangID, "SDE_NOTE_INITIAL_UPGRADE");
        }

        /// <summary>
        /// An existing file shows in lbl_CurrentFile. With one, a posted file with an extension
        /// goes to the overwrite confirmation and no extension means a description-only update.
        /// Without one, a valid file is inserted directly.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            httpPostedFile = upgradeFile.PostedFile;

            //check if the file is not a new fle
            if (lbl_CurrentFile.Text != string.Empty)
            {
                //check if upload a new file or update description only
                if (!string.IsNullOrWhiteSpace(Path.GetExtension(httpPostedFile.FileName)))
                {
                    // Only the all-lower and all-upper spellings are accepted; ".Xasp" or ".Dlm"
                    // are rejected as invalid extensions.
                    bool blnXaspExt = ((Path.GetExtension(httpPostedFile.FileName) == ".xasp") || (Path.GetExtension(httpPostedFile.FileName) == ".XASP"));
                    bool blnDlmExt = ((Path.GetExtension(httpPostedFile.FileName) == ".dlm") || (Path.GetExtension(httpPostedFile.FileName) == ".DLM"));
                    if (blnXaspExt || blnDlmExt)
                    {
                        // The replacement is saved next to the current file under a GUID prefix,
                        // so both exist until the administrator confirms or cancels.
                        string fullPath = Server.MapPath("~/upgrades/") + "\\" + "Android" + "\\" + "Initial";
                        Guid gID = Guid.NewGuid();
                        string strPrefix = gID.ToString() + "_";
                        string strFilename = strPrefix + Path.GetFileName(httpPostedFile.FileName);
                        // The prefix and temporary name are kept in ViewState because
                        // btnConfirm_Click and btn_CancelOverwrite_Click run on later postbacks.
                        ViewState["TempFilePrefix"] = strPrefix;
                        ViewState["TempFileName"] = strFilename;
                        httpPostedFile.SaveAs(fullPath + "\\" + strFilename);                     

                        table_ConfirmOverWrite.Visible = true;
                        table_FileUpload.Visible = false;
                    }
                    else
                    {
                        noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_FILE_EXTENSION"), CWWLib.IconType.ERROR);
                        noNewFile.IsValid = false;
                    }
                }
                else
                    UpdateDescription();
            }
            else
            {
                // With no current file, an empty extension, including no file posted, is reported
                // as a missing file name before the extension test.
                bool blnXaspExt = ((Path.GetExtension(httpPostedFile.FileName) == ".xasp") || (Path.GetExtension(httpPostedFile.FileName) == ".XASP"));
                bool blnDlmExt = ((Path.GetExtension(httpPostedFile.FileName) == ".dlm") || (Path.GetExtension(httpPostedFile.FileName) == ".DLM"));

                if (string.IsNullOrWhiteSpace(Path.GetExtension(httpPostedFile.FileName)))
                {
                    noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), CWWLib.IconType.ERROR);
                    noNewFile.IsValid = false;
                }
                else if (blnXaspExt == false && blnDlmExt == false)
                {
                    noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_FILE_EXTENSION"), CWWLib.IconType.ERROR);
                    noNewFile.IsValid = false;
                }
                else
                    uploadNewFile();
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("../../toolAdmin.aspx");
        }

        /// <summary>
        /// Order matters: the record is updated to the new name and size, the old file is deleted,
        /// then the temporary file is renamed by stripping its prefix. Each path is checked by
        /// ValidatePath before use.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            UpgradeInitialAndroidFile objUpgradeFile = new UpgradeInitialAndroidFile(new GlobalSettings());
            CWWLib.Entities.UpgradeInitialAndroidFileData objData = new CWWLib.Entities.UpgradeInitialAndroidFileData();

            if (ViewState["TempFileName"] != null && Convert.ToString(ViewState["TempFileName"]) != string.Empty)
            {
                string tempFileName = Convert.ToString(ViewState["TempFileName"]);
                string prefix = Convert.ToString(ViewState["TempFilePrefix"]);
                // The folder comes from the stored record, not from the upgrades path the
                // temporary file was saved under, so the two must agree for the temporary file to
                // be found.
                objData = objUpgradeFile.GetUpgradeInitialAndroidFileData();
                string oldFileFullPath = objData.AuifFilepath + "\\" + tempFileName;

                if (!SecurityCommon.ValidatePath(oldFileFullPath, SecurityCommon.PathValidatorDirectories.All, true))
                    throw new Exception("writeToErrorLogFile: Attempt to create unsafe path: " + oldFileFullPath);

                FileInfo tempFile = new FileInfo(oldFileFullPath);

                string currentFilepath = objData.AuifFilepath + "\\" + objData.AuifFileName;
                // Replace removes every occurrence of the GUID prefix; for "abc_x.dlm" with prefix
                // "abc_" the stored name is "x.dlm".
                objData.AuifFileName = tempFile.Name.Replace(prefix, "");
                objData.AuifDescription = txt_Description.Text;
                // Convert.ToInt32 throws OverflowException for files of 2 GB or more.
                objData.AuifFileSize = Convert.ToInt32(tempFile.Length);
                objUpgradeFile.UpdateInitialAndroidUpgradeFile(objData);

                if (!SecurityCommon.ValidatePath(currentFilepath, SecurityCommon.PathValidatorDirectories.All, true))
                    throw new Exception("writeToErrorLogFile: Attempt to create unsafe path: " + currentFilepath);

                FileInfo currentFile = new FileInfo(currentFilepath);
                if (File.Exists(currentFilepath))
                {
                    currentFile.Delete();
                    ViewState["TempFileName"] = null;
                }

                //Rename overwritted file
                string tempNewName = objData.AuifFilepath + "\\" + tempFileName.Replace(prefix, "");


                if (!SecurityCommon.ValidatePath(tempNewName, SecurityCommon.PathValidatorDirectories.All, true))
                    throw new Exception("writeToErrorLogFile: Attempt to create unsafe path: " + tempNewName);

                // If the new file has the same name as the old one, the old one has already been
                // deleted, so the move does not collide.
                tempFile.MoveTo(tempNewName);

                
                Response.Redirect("../../toolAdmin.aspx");
            }
            else
            {
                // Reached when ViewState no longer holds a temporary name, and the upload form is
                // shown again.
                noNewFile.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), CWWLib.IconType.ERROR);
                noNewFile.IsValid = false;

                table_ConfirmOverWrite.Visible = false;
                table_FileUpload.Visible = true;
            }
        }

        /// <summary>
        /// Deletes the pending temporary file if one exists, then restores the stored description
        /// and shows the upload form again.
        /// </summary>
        protected void btn_CancelOverwrite_Click(object sender, EventArgs e)
        {
            if (ViewState["TempFileName"] != null && Convert.ToString(ViewState["TempFileName"]) != string.Empty)
            {
                string strTempFileFullPath = Server.MapPath("~/upgrades/") + "\\" + "Android" + "\\" + "Initial" + "\\" + Convert.ToString(ViewState["TempFileName"]);

                if(!SecurityCommon.ValidatePath(strTempFileFullPath, SecurityCommon.PathValidatorDirectories.All, true))
                    throw new Exception("writeToErrorLogFile: Attempt to create unsafe path: " + strTempFileFullPath);

                FileInfo tempFile = new FileInfo(strTempFileFullPath);
                
                if(File.Exists(strTempFileFullPath))
                {
                    tempFile.Delete();
                    ViewState["TempFileName"] = null;
                }
            }

            UpgradeInitialAndroidFile objUpgradeFile = new UpgradeInitialAndroidFile(new GlobalSettings());
            CWWLib.Entities.UpgradeInitialAndroidFileData objData = new CWWLib.Entities.UpgradeInitialAndroidFileData();

            objData = objUpgradeFile.GetUpgradeInitialAndroidFileData();
            txt_Description.Text = Convert.ToString(objData.AuifDescription);

            table_FileUpload.Visible = true;
            table_ConfirmOverWrite.Visible = false;
            table_ConfirmDelete.Visible = false;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            table_FileUpload.Visible = false;
            table_ConfirmOverWrite.Visible = false;
            table_ConfirmDelete.Visible = true;

            
            //Set the master page for delete confirmation page.
            MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_INITIAL_ANDROID");

        }

        /// <summary>
        /// The file on disk is removed only when the database delete reports success; otherwise the
        /// upload form stays visible with no redirect.
        /// </summary>
        protected void btnDelConfirm_Click(object sender, EventArgs e)
        {
            table_FileUpload.Visible = true;
            table_ConfirmOverWrite.Visible = false;
            table_ConfirmDelete.Visible = false;

            UpgradeInitialAndroidFile objUpgradeFile = new UpgradeInitialAndroidFile(new GlobalSettings());
            CWWLib.Entities.UpgradeInitialAndroidFileData objData = new CWWLib.Entities.UpgradeInitialAndroidFileData();
            objData = objUpgradeFile.GetUpgradeInitialAndroidFileData();

            // The path is taken from the record before it is deleted, because the record is not
            // available afterwards.
            FileInfo fileInfo = new FileInfo(objData.AuifFilepath + "\\" + objData.AuifFileName);


            if (objUpgradeFile.DeleteInitialAndroidUpgradeFile())
            {
                if (File.Exists(objData.AuifFilepath + "\\" + objData.AuifFileName))
                {
                    fileInfo.Delete();
                }

                Response.Redirect("../../toolAdmin.aspx");
            }
        }

        /// <summary>
        /// Leaves the stored file, name and size unchanged and writes only the description.
        /// </summary>
        private void UpdateDescription()
        {
            UpgradeInitialAndroidFile objUpgradeFile = new UpgradeInitialAndroidFile(GS); //Instantiate OBJ Container to Interact DB Data
            objUpgradeFile.UpdateInitialAndroidUpgradeFileDescription(txt_Description.Text.ToString());
            Response.Redirect("../../toolAdmin.aspx");
        }

        /// <summary>
        /// Saves the file under its own name, creating the folder on first use, then inserts the
        /// record. Any of the caught exceptions shows the message in the validator and logs it,
        /// with no redirect.
        /// </summary>
        private void uploadNewFile()
        {
            try
            {
                string strFileName = Path.GetFileName(httpPostedFile.FileName); //Save File to Desired Location
                // This path has no doubled separator, unlike the temporary-file path built with an
                // extra "\\".
                string filepath = Server.MapPath("~/upgrades/") + "Android" + Path.DirectorySeparatorChar + "Initial";

                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }
                httpPostedFile.SaveAs(filepath + Path.DirectorySeparatorChar + strFileName);
                CWWLib.Entities.UpgradeInitialAndroidFileData objData = new CWWLib.Entities.UpgradeInitialAndroidFileData();
                UpgradeInitialAndroidFile objUpgradeFile = new UpgradeInitialAndroidFile(GS); //Instantiate OBJ Container to Interact DB Data
                objData.AuifFileName = strFileName;
                objData.AuifFilepath = filepath;
                objData.AuifDescription = txt_Description.Text.ToString();
                objData.AuifFileSize = httpPostedFile.ContentLength;
                objUpgradeFile.InsertNewInitialAndroidUpgradeFile(objData);
                Response.Redirect("../../toolAdmin.aspx");
            }
            catch (ArgumentException ae)
            {
                noNewFile.ErrorMessage = genErrorText(ae.Message, CWWLib.IconType.ERROR);
                noNewFile.IsValid = false;
                ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), ae);
            }
            catch (HttpException hte)
            {
                noNewFile.ErrorMessage = genErrorText(hte.Message, CWWLib.IconType.ERROR);
                noNewFile.IsValid = false;
                ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), hte);
            }
            catch (IOException ioe)
            {
                noNewFile.ErrorMessage = genErrorText(ioe.Message, CWWLib.IconType.ERROR);
                noNewFile.IsValid = false;
                ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), ioe);
            }
            catch (UnauthorizedAccessException uae)
            {
                noNewFile.ErrorMessage = genErrorText(uae.Message, CWWLib.IconType.ERROR);
                noNewFile.IsValid = false;
                ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), uae);
            }
            catch (NotSupportedException nse)
            {
                noNewFile.ErrorMessage = genErrorText(nse.Message, CWWLib.IconType.ERROR);
                noNewFile.IsValid = false;
                ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), nse);
            }
        }
        private void DisplayData() //Load pages data
        {
            UpgradeInitialAndroidFile objUpgradeFile = new UpgradeInitialAndroidFile(GS); //Instantiate OBJ Container to Interact DB Data
            CWWLib.Entities.UpgradeInitialAndroidFileData objData = new CWWLib.Entities.UpgradeInitialAndroidFileData();
            objData = objUpgradeFile.GetUpgradeInitialAndroidFileData();
            // A record with an empty or null file name is treated as no upgrade file, so only the
            // upload row is shown and Delete is hidden.
            if ((objData.AuifFileName != null) && objData.AuifFileName.Length > 0)
            {
                rowExistingFile.Visible = true;
                rowNewFile.Visible = true;
                btn_Delete.Visible = true;

                if (!string.IsNullOrEmpty(objData.AuifFileName))
                {
                    lbl_CurrentFile.Text = objData.AuifFileName;
                }
                else
                {
                    lbl_CurrentFile.Text = string.Empty;
                }

                txt_Description.Text = objData.AuifDescription;
            }
            else
            {
                rowExistingFile.Visible = false;
                rowNewFile.Visible = true;
                btn_Delete.Visible = false;
                lbl_NewFile.Text = LangObject.getString(LangID, "SDE_UPGRADE_FILE");
            }
        }

    }
}
