using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Upload step of the wizard. It saves a feature-key CSV into its own folder under ~/upgrades,
    /// records the installation, adds its printers and starts the scheduler event.
    /// </summary>
    public class FInstallUploadFile : CWWBasePage
    {
        #region Enum Declarations

        public enum upgradeFileType
        {
            exactModel,
            containsModel,
            nicModel
        }
        #endregion
        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected System.Web.UI.WebControls.TableCell tblStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblUploadStatus;
        protected System.Web.UI.WebControls.TableRow trUploadControl;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_Attachment;
        protected System.Web.UI.WebControls.FileUpload fupAttachment;
        protected CustomValidator noAttachment;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer containerUpload;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Upload;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Finish;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
        private string mSelectedPrinters = string.Empty;
        private string mFileToSend = string.Empty;

        public FInstallUploadFile()
        {
            Page.Init += Page_Init;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Setup_PageTitle();


            // The printer list is only available this way when the request arrived by
            // Server.Transfer from FInstall2. On later postbacks, btnFinish_Click falls back to
            // the session.
            if (Context.Handler.GetType().BaseType.FullName.Contains("FInstall2"))
            {
                FInstall2 nextStep = (FInstall2)Context.Handler;
                mSelectedPrinters = nextStep.selectedPrinters;
            }


            if (!Page.IsPostBack)
            {
                lblUploadStatus.Text = string.Empty;
                lbl_Attachment.Text = LangObject.getString(LangID, "SDE_NEW_FILE");
                lbl_Attachment.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.Form;
            }
        }

        /// <summary>
        /// Setup the page title and etc...
        /// </summary>
        private void Setup_PageTitle()
        {
            MasterPage.SelectedLeftItem = "upload";
            MasterPage.Title = LangObject.getString(LangID, "SDE_IMPORT_FILE") + ": " + LangObject.getString(LangID, "SDE_STEP_3_OF1");
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                lblUploadStatus.Text = String.Empty;
                string tStrPath = null;
                string tStrOutputPath = null;
                //get upload path
                tStrPath = Server.MapPath("~/upgrades/");
                int random = MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next();


                string strRandom = random.ToString();
                // The folder name is built from the date, the hour and a random number, so that
                // uploads get separate directories. The parts have no separators or padding.
                tStrOutputPath = DateTime.Today.Day.ToString() + DateTime.Today.Month.ToString() + DateTime.Today.Year.ToString() + DateTime.Today.Hour.ToString() + strRandom;


                // The script timeout is 18000 seconds, which allows for large or slow uploads.
                Server.ScriptTimeout = 18000;
                var fuAttachment = fupAttachment.PostedFile;
                if (fuAttachment != null && fuAttachment.ContentLength > 0)
                {
                    string strFileName = fuAttachment.FileName.Substring(fuAttachment.FileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    // Only the extension is checked here. The header is checked after the file has
                    // been saved.
                    if (ValidateAttachment(fupAttachment.PostedFile.FileName) == false)
                    {
                        noAttachment.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_ONLY_CSV_FILES1"), IconType.Error);
                        noAttachment.IsValid = false;
                        return;
                    }
                    string fileName = null;
                    try
                    {

                        string tempName = fupAttachment.PostedFile.FileName;
                        fileName = tempName.Substring(tempName.LastIndexOfAny(new[] { '\\', '/' }) + 1);

                        //create subdirectory

                        DirectoryInfo di = new DirectoryInfo(tStrPath);
                        di.CreateSubdirectory(tStrOutputPath);

                        fuAttachment.SaveAs(tStrPath + "\\" + tStrOutputPath + "\\" + strFileName);

                        if (fupAttachment.PostedFile.FileName.Length != 0)
                        {
                            fupAttachment.PostedFile.SaveAs(tStrPath + "\\" + tStrOutputPath + "\\" + fileName);
                        }
                        if (!ValidateHeader(tStrPath + "\\" + tStrOutputPath + "\\" + fileName))
                        {
                            lblUploadStatus.Text = "";
                            noAttachment.ErrorMessage = genErrorText(
                                LangObject.getString(LangID, "SDE_SELECTED_CSV_FILE"), IconType.Error);
                            noAttachment.IsValid = false;
                            return;
                        }

                        // The stored path marks the upload as accepted. It enables Finish in
                        // OnPreRender and is what btnFinish_Click installs from.
                        ViewState.Add("fileToSend", tStrPath + "\\" + tStrOutputPath + "\\" + strFileName);
                        lblUploadStatus.Text = LangObject.getString(LangID, "SDE_FILE_UPLOADED_SUCCESSFULLY");
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_ERROR_UPLOAD"), ex);
                    }

                }
                else
                {
                    lblUploadStatus.Text = string.Empty;
                    noAttachment.ErrorMessage = genErrorText(
                        LangObject.getString(LangID, "SDE_SELECT_VALID_FILE"), IconType.Error);
                    noAttachment.IsValid = false;
                }


            }
            catch (Exception ex) when (ex is WebException ||
                                  ex is InvalidOperationException ||
                                  ex != null ||
                                  ex is ArgumentException ||
                                  ex is OverflowException ||
                                  ex is UriFormatException ||
                                  ex is IOException ||
                                  ex is NotSupportedException ||
                                  ex is IndexOutOfRangeException ||
                                  ex is ArgumentOutOfRangeException ||
                                  ex is ArgumentNullException ||
                                  ex is FormatException ||
                                  ex is ArithmeticException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at FInstallUploadFile.btnUpload_Click. \n", ex);
                throw ex;
            }
        }

        private void CheckFinishButtonStatus()
        {
            if (ViewState["fileToSend"] != null &&
               !string.IsNullOrEmpty(Convert.ToString(ViewState["fileToSend"])))
            {
                btn_Finish.Enabled = true;
            }
            else
            {
                btn_Finish.Enabled = false;
            }
        }

        protected void btnCancel_Click(Object sender, EventArgs e)
        {

            Response.Redirect(Page.ResolveUrl("~/Wizards/wizards.aspx"));
        }

        protected void btnFinish_Click(Object sender, EventArgs e)
        {
            lblUploadStatus.Text = String.Empty;
            if (ViewState["fileToSend"] != null)
            {
                // The printer list comes from the transfer first, then from the session, so that
                // it survives the upload postback.
                if (string.IsNullOrEmpty(mFileToSend))
                {
                    mFileToSend = ViewState["fileToSend"].ToString();
                }
                if (string.IsNullOrEmpty(mSelectedPrinters) && this.GetFromSession<string>("FIPrinterLists", false) != null)
                {
                    mSelectedPrinters = this.GetFromSession<string>("FIPrinterLists", false);
                }


                if (string.IsNullOrEmpty(mSelectedPrinters) && Session["FIPrinterLists"] != null)
                {
                    mSelectedPrinters = Convert.ToString(Session["FIPrinterLists"]);
                }

                string[] printerList = mSelectedPrinters.Split('+');
                int fileId = 0;
                var fisDB = new CWWLib.FeatureInstallationSettingsDB(GS.Dsn);

                // One settings record is created per upload, with the printer count. Its ID links
                // the printer rows, the scheduler event and the result page.
                fileId = fisDB.saveFeatureInstallationSettings(Path.GetFileName(mFileToSend),
                            Path.GetFullPath(mFileToSend), printerList.Length, 0, DateTime.Now, 0);

                foreach (string id in printerList)
                {
                    var fipDB = new CWWLib.FeatureInstallationPrintersDB(GS.Dsn);
                    fipDB.addPrinter(fileId, Convert.ToInt32(id), 0);
                }

                Obrefen.Scheduler.BradaVia schedulerClient = getScheduler();
                // The scheduler event receives the settings ID as its parameter and is run once
                // immediately, without a schedule.
                schedulerClient.SetEventParam("FeatureInstallation", Convert.ToString(fileId));
                schedulerClient.RunEventOnceWithoutSchedule("FeatureInstallation");
                // FeatureInstallResult reads FIFileId to poll progress and to clean up afterwards.
                Session.Contents.Add("FIFileId", fileId);
                string nextStep = "~/Wizards/FeatureInstallation/FeatureInstallResult.aspx?" + Request.QueryString;
                Server.Transfer(nextStep);
            }
            else
            {
                noAttachment.ErrorMessage = genErrorText(
                    LangObject.getString(LangID, "SDE_SELECT_VALID_FILE"), IconType.Error);
                noAttachment.IsValid = false;
            }
        }

        /// <summary>
        /// Compares the text after the last '.' with "csv", ignoring case. A name with no '.' is
        /// compared as a whole.
        /// </summary>
        private bool ValidateAttachment(string uploadFileName)
        {
            bool isValid = false;
            if (string.Compare(uploadFileName.Substring(uploadFileName.LastIndexOf('.') + 1), "csv", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isValid = true;
            }


            return isValid;
        }

        /// <summary>
        /// The first line must split into exactly these five comma-separated fields, in this order
        /// and with matching case. An empty file makes lines[0] throw.
        /// </summary>
        private bool ValidateHeader(string filePath)
        {
            bool isCorrect = true;
            var lines = new List<string>(File.ReadAllLines(filePath));
            var fields = lines[0].Split(',');

            if (fields.Length != 5)
            {
                isCorrect = false;
            }
            else if (!fields[0].Equals("Serial Number"))
            {
                isCorrect = false;
            }
            else if (!fields[1].Equals("Key Value"))
            {
                isCorrect = false;
            }
            else if (!fields[2].Equals("%XRXCSV"))
            {
                isCorrect = false;
            }
            else if (!fields[3].Equals("%XRXFIK"))
            {
                isCorrect = false;
            }
            else if (!fields[4].Equals("%XRXFeatureInstallReport"))
            {
                isCorrect = false;
            }

            return isCorrect;
        }



        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Finish button state is set after the click handlers have run, so a successful upload
        /// in the same request enables it.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            CheckFinishButtonStatus();
        }

        private void InitializeComponent()
        {
        }

    }
}
