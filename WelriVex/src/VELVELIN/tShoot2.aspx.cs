using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Step two of the troubleshoot wizard. It checks the chosen printers and passes them on to
    /// tShootResults.aspx by Server.Transfer, which keeps this instance as Context.Handler.
    /// </summary>
    public class tShoot2 : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel selectedPrinterList;
        protected TableControl printerList;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton finishButton;
        protected System.Web.UI.WebControls.CustomValidator noSelectedPrinter;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancelButton;

        public tShoot2()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        /// The selected Printers for Trouble Shoot
        /// </summary>
        public string selectedPrinters
        {
            // tShootResults reads this through Context.Handler after the transfer. By then the
            // label holds the "+"-joined ID list set in btnFinish_Click.
            get { return ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)selectedPrinterList).Text; }
        }

        protected void btnFinish_Click(object sender, System.EventArgs e)
        {
            string strPrinters = printerList.SelectedPrinterIDs;
            string[] selectedID = null;

            // Split runs before the empty check so the length limit below can use the array. An
            // empty string stops at the next check.
            if (strPrinters != null)
                selectedID = strPrinters.Split(',');

            if (String.IsNullOrEmpty(strPrinters))
            {
                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_WERE"), IconType.ERROR);
                noSelectedPrinter.IsValid = false;
                return;
            }
            //restrict a big number of selected printers
            if (selectedID != null && selectedID.Length > 100)
            {
                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_TROUBLESHOOT_MORE"), IconType.ERROR);
                noSelectedPrinter.IsValid = false;
                return;
            }

            // Do printer type verify for unsupported device type
            string curPrinterIDs = "";
            DeviceDB objComDB = new DeviceDB(GS.Dsn);
            if (selectedID != null)
            {
                for (int i = 0; i < selectedID.Length; i++)
                {
                    // int.Parse throws on any entry that is not a whole number. That includes the
                    // empty entry that a trailing comma produces.
                    using (IDataReader drPrinter = objComDB.getDeviceByPrinterID(int.Parse(selectedID[i])))
                    {
                        if (drPrinter.Read())
                        {
                            // A COMPUTER entry marks the validator invalid and leaves the loop.
                            // The IDs collected so far are then discarded, because Page.IsValid is
                            // false.
                            if (getDBInt32(drPrinter, "p_type") == (int)PrinterType.Computer)
                            {
                                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE1"), IconType.ERROR);
                                noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (getDBInt32(drPrinter, "p_type") == (int)PrinterType.NPA)
                            {
                                // no address check for this device type
                            }
                            else if (getDBString(drPrinter, "p_ipAddress").Length <= 0)
                            {
                                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE2"), IconType.ERROR);
                                noSelectedPrinter.IsValid = false;
                                break;
                            }
                        }
                    }

                    // IDs are joined with "+" rather than ","; tShootResults splits on "+". For
                    // example, "4,9,12" becomes "4+9+12".
                    if (curPrinterIDs.Length > 0)
                        curPrinterIDs += "+" + selectedID[i].ToString();
                    else
                        curPrinterIDs += selectedID[i].ToString();
                }
            }
            // Only runs when no device failed the checks above or any other validator on the page.
            if (Page.IsValid)
            {
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)selectedPrinterList).Text = curPrinterIDs;
                // The query string is carried over so that tShootResults can still read groupID,
                // Tab and the other keys.
                string tshootResultsPage = "tShootResults.aspx?" + Request.QueryString.ToString();
                Server.Transfer(tshootResultsPage);
            }
        }

        protected void btnCancel_Click(Object sender, System.EventArgs e)
        { Response.Redirect(Page.ResolveUrl("~/Wizards/wizards.aspx")); }

        #region Page Title
        private void Setup_PageTitle()
        {
            MasterPage.Title = LangObject.getString(LangID, "SDE_TROUBLESHOOT_PRINTERS") + ": " + Server.HtmlEncode(CompleteGroupName) + " " + LangObject.getString(LangID, "SDE_STEP_2_OF1");
            printerList.TableTitle = LangObject.getString(LangID, "SDE_SELECT_PRINTERS");
            printerList.SortOption = true;
            printerList.CheckBoxOption = true;
            printerList.DetailsOption = true;
            printerList.EditOption = true;
            printerList.WebPageOption = true;
            printerList.RemoteConsoleOption = true;
            printerList.Mode = GridModes.Basic;
        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                Setup_PageTitle();

                // Set only on the first load. Later postbacks leave the meta content as it was.
                MasterPage.MetaContent = GetTableAutoRefreshString();
            }
            // Rebuilt on every request, because the table control links back to this page with the
            // current group.
            printerList.ReturnURL = Page.ResolveUrl("~/Wizards/Troubleshoot/tshoot2.aspx?groupID=" + GroupID);

            if (Request.QueryString["Tab"] != null)
                printerList.ReturnURL = printerList.ReturnURL + "&Tab=" + Request.QueryString["Tab"];

            printerList.SubPageURLQueryString = "Tab=wizards&action=troubleshoot";
        }
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
        
        private void InitializeComponent()
        {
        }

    }
}
