using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    public class install2 : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledLabel pageInfo;
        protected TableControl printerList;
        protected StyledButton continueButton;
        protected System.Web.UI.WebControls.CustomValidator noSelectedPrinter;
        protected StyledButton cancelButton;
        protected TextBox installDoneCancelUrl;
        protected TextBox installOriginalReference;

        public install2()
        {
            Page.Init += new EventHandler(Page_Init);
        }

        #region code behind event handlers
        /// <summary>
        /// Validates the selected printers and hands their IDs to install2a. Any rejection marks
        /// the validator invalid, so nothing is saved and the page is shown again with the message.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            string printers = string.Empty;
            // If the posted ID list fails the ObjectId40 check, printers stays empty and the "no
            // printers" error below is shown instead.
            if (SecurityCommon.ValidateRequestData(printerList.SelectedPrinterIDs, SecurityCommon.ObjectDataType.ObjectId40))
            {
                printers = printerList.SelectedPrinterIDs;
            }
            
            string[] printerIDs = null;
            if (printers != null)
            {
                printerIDs = printers.Split(',');
            }

            // This runs before any split value is used. Splitting an empty string yields one empty
            // element, which Int32.Parse would reject.
            if (printers.Length == 0)
            {
                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_WERE3"),
                    IconType.DontCare);
                noSelectedPrinter.IsValid = false;
                return;
            }

            // No more than 25 printers are accepted per run. For example, "1,2,…,26" is refused
            // before any database lookup.
            if (printerIDs != null && printerIDs.Length > 25)
            {
                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_MORE_THAN"),
                    IconType.DontCare);
                noSelectedPrinter.IsValid = false;
                return;
            }
			
            DeviceDB devicesDB = new DeviceDB(GS.Dsn);
		
            string installPrinterIDList = "";
			
            if (printerIDs != null)
            {
                // The loop stops at the first rejected printer. IDs kept before that point are
                // discarded, because Page.IsValid is then false.
                for (int i = 0; i < printerIDs.Length; i++)
                {
                
                    // Each ID must parse as an Int32. An ID with no matching row is skipped
                    // silently and is not added to the list.
                    using (IDataReader drPrinter = devicesDB.getDeviceByPrinterID(Int32.Parse(printerIDs[i])))
                    {
                        if (drPrinter.Read())
                        {
                            // XPRINT and FIERY printer types are refused, each with its own
                            // message.
                            if (getDBInt32(drPrinter, "p_type") == (int)Common.DRIVER_TYPE.XPRINT)
                            {
                                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE1"),
                                    IconType.DontCare);
                                noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (getDBInt32(drPrinter, "p_type") == (int)Common.DRIVER_TYPE.FIERY)
                            {
                                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE3"),
                                    IconType.DontCare);
                                noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (getDBString(drPrinter, "p_ipAddress").Length <= 0)
                            {
                                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE2"),
                                    IconType.DontCare);
                                noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (Obrefen.Net.Utilities.AddressUtil.IsIPv6Address(getDBString(drPrinter, "p_ipAddress")))
                            {
                                noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE5"),
                                    IconType.DontCare);
                                noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else
                            {
                                // Accepted IDs are joined with "+" rather than ",". For example,
                                // IDs 4 and 9 become "4+9".
                                if (installPrinterIDList.Length > 0)
                                {
                                    installPrinterIDList += "+" + printerIDs[i];
                                }
                                else
                                {
                                    installPrinterIDList += printerIDs[i];
                                }
                            }
                        }
                    }
                }
            }

            if (Page.IsValid)
            {
                // An empty list with a valid page means every ID was skipped because no database
                // row matched.
                if (installPrinterIDList.Length != 0)
                {
                    // The current query string is carried forward only if it passes the
                    // RelativeUrl check. Otherwise nothing happens and the page stays.
                    if(SecurityCommon.ValidateRequestData(Request.QueryString.ToString(), SecurityCommon.ObjectDataType.RelativeUrl))
                    { 
                        string url = Page.ResolveUrl("~/Wizards/InstallPrinters/install2a.aspx?" + Request.QueryString.ToString());
                        // install2a requires a "reference" key in the query string and otherwise
                        // sends the user home, so this must stay.
                        url += "&reference=install2";

                        // Save printerIDs to session
                        SaveToSession("installPrinterIDList", installPrinterIDList);

                        // Server.Transfer runs install2a within this same request, so the browser
                        // address does not change.
                        Server.Transfer(url);
                    }
                }
                else
                {
                    noSelectedPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_ANSWER_FROM"),
                        IconType.DontCare);
                    noSelectedPrinter.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Goes back to the stored cancel URL. If that URL fails validation, an empty string is
        /// resolved instead.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            string redirectURL = string.Empty;
            if (SecurityCommon.ValidateRequestData(installDoneCancelUrl.Text, SecurityCommon.ObjectDataType.RelativeUrl))
            {
                redirectURL = installDoneCancelUrl.Text;
            }
            Response.Redirect(Page.ResolveUrl(redirectURL));
        }

        #endregion	

        #region miscellaneous methods
        /// <summary>
        /// Fills the hidden return values and the grid options. This is called only on the first
        /// load, and the text boxes carry the values across postbacks.
        /// </summary>
        private void Setup_PageTitle()
        {
            // Set the value of installDoneCancelUrl textbox
            string strInstallDoneCancelUrl = null;
            // The query string takes priority over posted form data. The value must pass the
            // RelativeUrl check and must not be null.
            if (SecurityCommon.ValidateRequestData(Request.QueryString["installDoneCancelUrl"], SecurityCommon.ObjectDataType.RelativeUrl) && Request.QueryString["installDoneCancelUrl"] != null)
            {
                strInstallDoneCancelUrl = Request.QueryString["installDoneCancelUrl"];
            }
            else if (SecurityCommon.ValidateRequestData(Request.Form["installDoneCancelUrl"], SecurityCommon.ObjectDataType.RelativeUrl) && Request.Form["installDoneCancelUrl"] != null)
            {
                strInstallDoneCancelUrl = Request.Form["installDoneCancelUrl"];
            }

            // Set the value of installOriginalReference textbox
            string strInstallOriginalReference = null;
            // A query value that fails the ObjectId40 check leaves the reference null. In that
            // case the form value is not consulted.
            if (Request.QueryString["installOriginalReference"] != null)
            {
                if (SecurityCommon.ValidateRequestData(Request.QueryString["installOriginalReference"], SecurityCommon.ObjectDataType.ObjectId40))
                {
                    strInstallOriginalReference = Request.QueryString["installOriginalReference"];
                }
            }
            else if (Request.Form["installOriginalReference"] != null)
            {
                strInstallOriginalReference = Request.Form["installOriginalReference"];
            }


            MasterPage.Title = LangObject.getString(LangID,"SDE_INSTALL_GROUP") + " " + Server.HtmlEncode(CompleteGroupName) + " " + LangObject.getString(LangID,"SDE_STEP_2_OF");
            pageInfo.Text = LangObject.getString(LangID,"SDE_SELECT_PRINTERS_WHICH"); 
            printerList.TableTitle = LangObject.getString(LangID,"SDE_SELECT_PRINTERS");
            // These flags decide which actions the printer grid offers. SelectPrinter mode shows
            // only printers.
            printerList.SortOption = true; 
            printerList.CheckBoxOption = true;
            printerList.DetailsOption = true;
            printerList.EditOption = true;
            printerList.WebPageOption = true;
            printerList.RemoteConsoleOption = true;//Add for Fiery/UI
            printerList.Mode = GridModes.SelectPrinter; // Set the grid to add only printers


            //set page initial value
            installDoneCancelUrl.Text =  strInstallDoneCancelUrl;
            installOriginalReference.Text = strInstallOriginalReference;
			
            continueButton.Text = LangObject.getString(LangID,"SDE_CONTINUE"); 
            cancelButton.Text = LangObject.getString(LangID,"SDE_CANCEL"); 
        }
		
        #endregion

        #region Methods from template
        protected void Page_Load(object sender, EventArgs e)
        { if (!IsPostBack)
            {
                Setup_PageTitle();
                MasterPage.MetaContent = GetTableAutoRefreshString();
            }

            // ReturnURL is built only when both stored values pass validation. Pages reached from
            // the grid use it to come back to this step with the same context.
            if (SecurityCommon.ValidateRequestData(installDoneCancelUrl.Text, SecurityCommon.ObjectDataType.RelativeUrl) && SecurityCommon.ValidateRequestData(installOriginalReference.Text, SecurityCommon.ObjectDataType.ObjectId40))
            {
                // Set the url for the Discovery page to "Install2.aspx" with the value of installDoneCancelUrl and installOriginalReference textbox
                printerList.ReturnURL = Page.ResolveUrl("~/Wizards/InstallPrinters/install2.aspx?groupID=" + GroupID 
                    + "&installDoneCancelUrl=" + installDoneCancelUrl.Text 
                    + "&installOriginalReference=" + installOriginalReference.Text);
            }

            // Tab is appended only when it is present and valid. It depends on ReturnURL having
            // been set above.
            if (SecurityCommon.ValidateRequestData(Request.QueryString["Tab"], SecurityCommon.ObjectDataType.ObjectId40) && Request.QueryString["Tab"] != null) // Add the Tab value in query string
            {
                printerList.ReturnURL += "&Tab=" + Request.QueryString["Tab"];
            }
            printerList.SubPageURLQueryString = "Tab=wizards&action=install";
        }
        #endregion
        
        #region Web Form Designer generated code
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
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
