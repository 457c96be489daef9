/*
 * Lets an administrator upload, enable or disable a custom metering assembly. Save and Apply run
 * the same checks: a posted file must be non-empty with the enable box ticked, is written to
 * data\assembly\tempdir only if it ends in .dll, and is test-loaded through PluginMeter. Only then
 * is it copied into the site's bin folder and recorded in the GS settings with an action log
 * entry. With no file, an unticked box disables the feature and clears the stored name, while a
 * ticked box is an error. Save then returns to the tool page; Apply stays and updates the
 * current-assembly label.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using PluginMeter = Obrefen.CWW.Discovery.PluginMeter;

namespace Obrefen.CWW
{
    public partial class customMetering : Obrefen.CWW.CWWBasePage
    {
        #region controls

        protected MasterPageAdmin MasterPage;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;
        protected Table Table3;

        protected CheckBox ckEnableAssembly;

        /// <summary>
        /// Marked invalid when a file is posted but the enable box is unticked.
        /// </summary>
        protected CustomValidator ckEnableAssemblyValidator;

        protected StyledLabel lblCurrentAssembly;
        protected FileUpload importFile;

        /// <summary>
        /// Carries every upload, load and save error message shown on this page.
        /// </summary>
        protected CustomValidator importFileValidator;
        protected Table noteTable;
        protected StyledLabel lbNote1;
        protected StyledLabel lbNote2;
        protected ButtonContainer Buttoncontainer3;
        protected StyledButton btnApply;
        #endregion

        #region event handlers

        /// <summary>
        /// Page load
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Non-Pro installations are sent to the home page. Redirect ends the response, so
            // nothing below runs for them.
            if (!CWWPro)
            {
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }
            // The initial state is read from GS only on the first request, so a postback keeps the
            // box as the user left it.
            if (!IsPostBack)
            {
                ckEnableAssembly.Checked = GS.gs_customMeteringAssemblyEnabled;
                // The name is shown only while the feature is enabled. If a name is stored but the
                // feature is off, the label stays empty.
                lblCurrentAssembly.Text = ckEnableAssembly.Checked ? GS.gs_customMeteringAssemblyName : string.Empty;
            }
        }

        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // ScriptTimeout is in seconds, so the upload and test load get a very long limit
            // before the request is stopped.
            Server.ScriptTimeout = 800000;

            String importPath = importFile.PostedFile.FileName;

            String CustomMeteringFilePath = "";

            // An empty FileName means no file was chosen, which leads to the enable/disable branch
            // at the end.
            if (!string.IsNullOrEmpty(importPath))
            {
                //Make sure we got a file to import.
                if (importFile.PostedFile == null || importFile.PostedFile.ContentLength == 0)
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_CONTAINS"), IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }

                //check check box
                if (!ckEnableAssembly.Checked)
                {
                    ckEnableAssemblyValidator.IsValid = false;
                    return;
                }

                // Name keeps only the last path segment. For example, a client path like
                // C:\lib\Meter.dll becomes Meter.dll, both in tempdir and in bin.
                FileInfo fileInfo = new FileInfo(importPath);
                String uploadPath = Server.MapPath("~/") + "data";
                String assemblyDirPath = uploadPath + "\\assembly";
                String tempDirPath = assemblyDirPath + "\\tempdir";
                CustomMeteringFilePath = tempDirPath + "\\" + fileInfo.Name;
                // Directory creation, the extension check and the save share this one catch. Any
                // failure among them shows the same message, which names the temp folder.
                try
                {
                    //Create the directory if it doesn't exist.
                    if (!Directory.Exists(assemblyDirPath))
                    {
                        Directory.CreateDirectory(assemblyDirPath);
                    }

                    if (!Directory.Exists(tempDirPath))
                    {
                        Directory.CreateDirectory(tempDirPath);
                    }

                    //save the file to the server
                    String extension = System.IO.Path.GetExtension(importPath);
                    // The comparison is case-insensitive: Meter.DLL passes, while Meter.exe or a
                    // name with no extension throws into the catch below.
                    if (extension.ToLower() == ".dll")
                    {
                        importFile.PostedFile.SaveAs(CustomMeteringFilePath);
                        // Normal attributes clear flags such as read-only on the saved file.
                        File.SetAttributes(CustomMeteringFilePath, FileAttributes.Normal);
                    }
                    else
                    {
                        //error condition
                        throw new Exception("Potentialy dangerous request. Vulnerable file type found in the request " + extension.ToLower());
                    }
                }
                catch (Exception)
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FILE_SPECIFIED_SHOULD") + " [" + tempDirPath + "]", IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }

                // test that the assembly loads
                PluginMeter mtr = new PluginMeter(GS.Dsn, null, CustomMeteringFilePath, null);

                if (mtr != null && mtr.AssemblyLoadedSuccessfully)
                {
                    // The test instance is released as soon as the load result is known, since the
                    // copy below does not use it.
                    mtr.Dispose();

                    //We're all good save it as the current assembly
                    try
                    {
                        // This is the target path in the site's bin folder under the same file
                        // name. Any file already there is deleted before the copy.
                        string currentFile = Server.MapPath("~/bin") + System.IO.Path.DirectorySeparatorChar + fileInfo.Name;

                        if (File.Exists(currentFile))
                        {
                            File.Delete(currentFile);
                        }
                        // The stored name is the bare file name, matching the copy placed in bin.
                        GS.gs_customMeteringAssemblyName = fileInfo.Name;
                        GS.gs_customMeteringAssemblyEnabled = ckEnableAssembly.Checked;


                        ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_CUSTOM_METERING_ASSEMBLY", "SDE_CUSTOM_METERING_ASSEMBLY1", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());
                        // The copy is made from the temp folder, so the uploaded file also remains
                        // in tempdir after success.
                        File.Copy(CustomMeteringFilePath, currentFile, true);

                        File.SetAttributes(currentFile, FileAttributes.Normal);

                    }
                    catch (Exception ex)
                    {
                        // The full exception goes to the error log, while the user sees only a
                        // localized message.
                        ErrorLog.getInstance().logError("CustomMetering save failed with: " + ex.ToString());

                        importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), IconType.Error);
                        importFileValidator.IsValid = false;
                        return;
                    }

                    //Go back to the table page.
                    Response.Redirect("~/Administration/toolAdmin.aspx");
                    return;
                }
                else
                {
                    // After a failed load the temp copy is deleted, so a rejected assembly is not
                    // left on disk.
                    mtr.Dispose();
                    //delete temp file
                    File.Delete(CustomMeteringFilePath);

                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_ASSEMBLY_ASSEMBLY1"), IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }
            }
            else
            {
                // With no file, a ticked box is rejected because there is nothing to enable.
                if (ckEnableAssembly.Checked)
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }
                else
                {
                    // An unticked box with no file disables custom metering and clears the stored
                    // name. The file already in bin is left where it is.
                    GS.gs_customMeteringAssemblyName = "";
                    GS.gs_customMeteringAssemblyEnabled = ckEnableAssembly.Checked;
                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_CUSTOM_METERING_ASSEMBLY", "SDE_CUSTOM_METERING_ASSEMBLY1", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());
                    //Go back to the table page.
                    Response.Redirect("~/Administration/toolAdmin.aspx");
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the same flow as btnSave_Click, except that success keeps the user on this page and
        /// refreshes the label instead of redirecting.
        /// </summary>
        protected void btnApply_Click(object sender, System.EventArgs e)
        {
            Server.ScriptTimeout = 800000;

            String importPath = importFile.PostedFile.FileName;

            String CustomMeteringFilePath = "";

            if (!string.IsNullOrEmpty(importPath))
            {
                //Make sure we got a file to import.
                if (importFile.PostedFile == null || importFile.PostedFile.ContentLength == 0)
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_CONTAINS"), IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }

                //check check box
                if (!ckEnableAssembly.Checked)
                {
                    ckEnableAssemblyValidator.IsValid = false;
                    return;
                }

                FileInfo fileInfo = new FileInfo(importPath);
                String uploadPath = Server.MapPath("~/") + "data";
                String assemblyDirPath = uploadPath + "\\assembly";
                String tempDirPath = assemblyDirPath + "\\tempdir";
                CustomMeteringFilePath = tempDirPath + "\\" + fileInfo.Name;
                try
                {
                    //Create the directory if it doesn't exist.
                    if (!Directory.Exists(assemblyDirPath))
                    {
                        Directory.CreateDirectory(assemblyDirPath);
                    }

                    if (!Directory.Exists(tempDirPath))
                    {
                        Directory.CreateDirectory(tempDirPath);
                    }

                    //save the file to the server
                    String extension = System.IO.Path.GetExtension(importPath);
                    if (extension.ToLower() == ".dll")
                    {
                        importFile.PostedFile.SaveAs(CustomMeteringFilePath);
                        File.SetAttributes(CustomMeteringFilePath, FileAttributes.Normal);
                    }
                    else
                    {
                        //error condition
                        throw new Exception("Potentialy dangerous request. Vulnerable file type found in the request " + extension.ToLower());
                    }
                }
                catch (Exception)
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FILE_SPECIFIED_SHOULD") + " [" + tempDirPath + "]", IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }

                // test that the assembly loads
                PluginMeter mtr = new PluginMeter(GS.Dsn, null, CustomMeteringFilePath, null);

                // Same load test as in Save; the bin copy and settings change only on success.
                if (mtr != null && mtr.AssemblyLoadedSuccessfully)
                {
                    mtr.Dispose();

                    //We're all good save it as the current assembly
                    try
                    {
                        string currentFile = Server.MapPath("~/bin") + System.IO.Path.DirectorySeparatorChar + fileInfo.Name;

                        if (File.Exists(currentFile))
                        {
                            File.Delete(currentFile);
                        }

                        GS.gs_customMeteringAssemblyName = fileInfo.Name;
                        GS.gs_customMeteringAssemblyEnabled = ckEnableAssembly.Checked;

                        ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_CUSTOM_METERING_ASSEMBLY", "SDE_CUSTOM_METERING_ASSEMBLY1", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());

                        File.Copy(CustomMeteringFilePath, currentFile, true);
                        File.SetAttributes(currentFile, FileAttributes.Normal);

                        // Shows the newly stored name without leaving the page.
                        lblCurrentAssembly.Text = GS.gs_customMeteringAssemblyName;
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.getInstance().logError("CustomMetering save failed with: " + ex.ToString());

                        importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), IconType.Error);
                        importFileValidator.IsValid = false;
                        return;
                    }
                }
                else
                {
                    mtr.Dispose();
                    //delete temp file
                    File.Delete(CustomMeteringFilePath);

                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_ASSEMBLY_ASSEMBLY1"), IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }
            }
            else
            {
                if (ckEnableAssembly.Checked)
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), IconType.Error);
                    importFileValidator.IsValid = false;
                    return;
                }
                else
                {
                    GS.gs_customMeteringAssemblyName = "";
                    GS.gs_customMeteringAssemblyEnabled = ckEnableAssembly.Checked;
                    // Clears the label to match the disabled state.
                    lblCurrentAssembly.Text = "";
                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_CUSTOM_METERING_ASSEMBLY", "SDE_CUSTOM_METERING_ASSEMBLY1", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());
                }
            }
        }

        /// <summary>
        /// Leaves without touching the settings or any file.
        /// </summary>
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            //Go back to the tool page.
            Response.Redirect("~/Administration/toolAdmin.aspx");
        }

        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent has an empty body, so this override only passes control on to the
        /// base initialisation.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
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
    }
}
