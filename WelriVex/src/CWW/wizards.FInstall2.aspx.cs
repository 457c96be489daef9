using System;
using System.Collections.Generic;


using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Printer selection step of the feature installation wizard. It checks the selected printers
    /// and passes their IDs, joined with '+', to the upload step.
    /// </summary>
    public class FInstall2 : CWWBasePage
    {

        protected MasterPageTitleMainFrame MasterPage;
        protected Gardetra.WidgetsServerControls.StyledLabel selectedPrinterList;
        protected TableControl printerList;

        protected Gardetra.WidgetsServerControls.StyledButton continueButton;
        protected CustomValidator noSelectedPrinter;

        protected Gardetra.WidgetsServerControls.StyledButton cancelButton;

        public string selectedPrinters
        {
            get
            {
                return selectedPrinterList.Text;
            }
        }

        public FInstall2()
        {
            Page.Init += Page_Init;
        }

        /// <summary>
        /// Rejects an empty selection and any selection of more than 100 printers. Printers with
        /// p_type 3, and printers other than p_type 8 that have no IP address, also fail
        /// validation.
        /// </summary>
        protected void btnContinue_Click(Object sender, EventArgs e)
        {

            var printerID = printerList.SelectedPrinterIDs;
            string[] printerIdArray = null;
            if (printerID != null)
                printerIdArray = printerID.Split(',');
            // An empty string also counts as no selection, even though Split returned one empty
            // element.
            if (printerID == null || printerID.Length == 0)
            {
                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_WERE"));
                noSelectedPrinter.IsValid = false;
                return;
            }
            if (printerIdArray != null && printerIdArray.Length > 100)
            {
                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_FEATURE_MORE"));
                noSelectedPrinter.IsValid = false;
                return;
            }
            else
            {
                String deviceIps = "";
                var deviceDB = new CWWLib.DeviceDB(GS.Dsn);
                if (printerIdArray != null)
                    for (var i = 0; i < printerIdArray.Length; i++)
                    {
                        // int.Parse throws if the selected IDs contain anything other than
                        // integers.
                        using (var reader = deviceDB.getDeviceByPrinterID(int.Parse(printerIdArray[i])))
                        {
                            if (reader.Read())
                            {
                                if (getDBInt32(reader, "p_type") == 3)
                                {
                                    noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE1"));
                                    noSelectedPrinter.IsValid = false;
                                    // Break stops the loop at the first rejected printer.
                                    // Page.IsValid is then false, so no transfer happens.
                                    break;
                                }
                                else if (getDBInt32(reader, "p_type") != 8)
                                {
                                    if (getDBString(reader, "p_ipAddress").Length <= 0)
                                    {
                                        noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE2"));
                                        noSelectedPrinter.IsValid = false;
                                        break;
                                    }
                                }
                            }
                        }

                        // The IDs are joined with '+', which is the separator that Handle_Progress
                        // and btnFinish_Click split on.
                        if (deviceIps.Length > 0)
                            deviceIps = deviceIps + "+" + printerIdArray[i];
                        else
                            deviceIps = deviceIps + printerIdArray[i];
                    }
                // IsValid is false if any validator on the page failed, including the per-printer
                // checks above.
                if (Page.IsValid)
                {
                    selectedPrinterList.Text = deviceIps;
                    string nextStep = "FInstallUploadFile.aspx?" + Request.QueryString;
                    SaveToSession("FIPrinterLists", selectedPrinters);
                    // Server.Transfer keeps this page as Context.Handler, so FInstallUploadFile
                    // can read selectedPrinters from it.
                    Server.Transfer(nextStep);
                }
            }
        }

        protected void btnCancel_Click(Object sender, EventArgs e)
        {
            Response.Redirect(Page.ResolveUrl("~/Wizards/wizards.aspx"));
        }

        private void Setup_PageTitle()
        {
            MasterPage.Title = LangObject.getString(LangID, "SDE_FEATURE_INSTALLATION_PRINTERS") + ": " + Server.HtmlEncode(CompleteGroupName) + " " + LangObject.getString(LangID, "SDE_STEP_2_OF2");

            printerList.TableTitle = LangObject.getString(LangID, "SDE_SELECT_PRINTERS");
            printerList.SortOption = true;
            printerList.CheckBoxOption = true;
            printerList.DetailsOption = true;
            printerList.EditOption = true;
            printerList.WebPageOption = true;
            printerList.RemoteConsoleOption = true;
            printerList.Mode = CWWLib.GridModes.READONLY;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Setup_PageTitle();
                MasterPage.MetaContent = GetTableAutoRefreshString();
            }
            printerList.ReturnURL = Page.ResolveUrl("~/Wizards/FeatureInstallation/FInstall2.aspx?groupID=" + GroupID);
            if (Request.QueryString["Tab"] != null)
                printerList.ReturnURL += "&Tab=" + Request.QueryString["Tab"];

            printerList.SubPageURLQueryString = "Tab=wizards&action=featureinstall";

            // The list is cleared on every load of this page, so a stale selection from an earlier
            // run is not carried forward. btnContinue_Click stores the list again afterwards.
            Session.Contents.Remove("FIPrinterLists");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
