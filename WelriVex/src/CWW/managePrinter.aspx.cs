using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Diagnostics;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process;
namespace Obrefen.CWW
{
    public partial class managePrinter : Obrefen.CWW.CWWBasePage
    {
        /// <summary>
        /// Validates the StartManaging session flag; when it is absent the page defaults to start
        /// managing, and only a parseable "false" switches the title and prompt to stop.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            bool startManaging = true;

            if (Session["StartManaging"] != null)
            {
                object start = Session["StartManaging"];

                // A session entry that exists but yields no string is treated as an error, so the
                // title and prompt are left unchanged.
                if (start != null && SecurityCommon.GetFromSessionContainer<string>(start) == null)
                {
                    //start does not have a value
                    StackTrace st = new StackTrace(true);
                    ErrorLog.getInstance().logWarning("Session[\"StartManaging\"] " + st.ToString());
                    confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXECUTING_TASK"), IconType.PrinterError);
                    confirmValidator.IsValid = false;
                    return;
                }

                //start does not have a bool value
                if (!bool.TryParse(SecurityCommon.GetFromSessionContainer<string>(start), out startManaging))
                {
                    StackTrace st = new StackTrace(true);
                    ErrorLog.getInstance().logWarning("bool.TryParse(start.ToString(), out startManaging " + st.ToString());
                    confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXECUTING_TASK"), IconType.PrinterError);
                    confirmValidator.IsValid = false;
                    return;
                }
            }

            // The page markup holds the start-managing text, so only the stop case needs to
            // overwrite it.
            if (!startManaging)
            {
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_STOP_MANAGING");
                this.StyledLabel1.Text = LangObject.getString(LangID, "SDE_CONFIRM_STOP_MANAGING");
            }
        }

        protected void cancel_button_click(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["returnURL"];
            // The redirect target comes from the query string and is followed only when IsLocalUrl
            // accepts it; otherwise the user returns to the current group's page.
            if (IsLocalUrl(returnUrl)) {
                Response.Redirect(returnUrl);
            } else {
                Response.Redirect(this.ResolveUrl("displayGroup.aspx?groupID=" + MasterPage.GroupID.ToString()));
            }
        }

        /// <summary>
        /// Reads the comma-separated printer list and the start/stop flag from session, then starts
        /// or stops managing, and redirects only when every selected printer was handled.
        /// </summary>
        protected void confirm_button_click(object sender, EventArgs e)
        {
            if (Session["SelectedPrinterList"] == null)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning("null == Session[\"SelectedPrinterList\"] " + st.ToString());
                confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXECUTING_TASK"), IconType.PrinterError);
                confirmValidator.IsValid = false;
                return;
            }

            object selectedPrinters = Session["SelectedPrinterList"];

            // Both a missing value and an empty string are rejected, so Split below always gets a
            // non-empty string.
            if (selectedPrinters == null || SecurityCommon.GetFromSessionContainer<string>(selectedPrinters) == null || (SecurityCommon.GetFromSessionContainer<string>(selectedPrinters)).Length == 0)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning("!(selectedPrinters is string)|| (((string)selectedPrinters).Length == 0 " + st.ToString());
                confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXECUTING_TASK"), IconType.PrinterError);
                confirmValidator.IsValid = false;
                return;
            }

            // Each comma-separated item becomes one entry; for example "3,7,9" gives three IDs,
            // and the count of handled printers is compared against this length.
            string[] selectedPrintersList = SecurityCommon.GetFromSessionContainer<string>(selectedPrinters).Split(',');

            bool startManaging = true;
            // The flag is validated again here because the confirm postback runs independently of
            // the checks made on Page_Load.
            if (Session["StartManaging"] != null)
            {
                object start = Session["StartManaging"];

                if (start != null && SecurityCommon.GetFromSessionContainer<string>(start) == null)
                {
                    //start does not have a value
                    StackTrace st = new StackTrace(true);
                    ErrorLog.getInstance().logWarning("Session[\"StartManaging\"] " + st.ToString());
                    confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXECUTING_TASK"), IconType.PrinterError);
                    confirmValidator.IsValid = false;
                    return;
                }

                //start does not have a bool value
                if (!bool.TryParse(SecurityCommon.GetFromSessionContainer<string>(start), out startManaging))
                {
                    StackTrace st = new StackTrace(true);
                    ErrorLog.getInstance().logWarning("bool.TryParse(start.ToString(), out startManaging " + st.ToString());
                    confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_EXECUTING_TASK"), IconType.PrinterError);
                    confirmValidator.IsValid = false;
                    return;
                }
            }

            // The connected path is used only when asset-manager push and the web service are both
            // enabled and registration reported no known error; otherwise the disconnected variant
            // runs.
            int printersManaged = ((true == GS.gs_assetMgrPushEnabled) && GS.gs_assetMgrWebService && IsXSMRegistrationValid()) ?
                                   XDMLocalDeviceManageMent.StartOrStopManagingDevices(selectedPrintersList, startManaging)
                                 : XDMLocalDeviceManageMent.StartOrStopManagingDevicesXSMDisconnected(selectedPrintersList, startManaging);

            // A full match means every selected printer was handled; a partial count falls through
            // to a warning and zero to an error.
            if (printersManaged == selectedPrintersList.Length)
            {
                //All selected in the page printers needed updating 
                string action = "";

                if (startManaging)
                {
                    action = "SDE_PRINTERS_MANAGED";
                }
                else
                {
                    action = "SDE_PRINTERS_UNMANAGED";
                }
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", action, getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                string returnUrl = Request.QueryString["returnURL"];
                if (IsLocalUrl(returnUrl))
                {
                    // The status flag is appended with "&", so this assumes the return URL already
                    // has a query string.
                    Response.Redirect(returnUrl + "&DisplayManagesStatusMessage=true");
                }
                else
                {
                    Response.Redirect("displayGroup.aspx?groupID=" + GroupID  + "&DisplayManagesStatusMessage=true");
                }

                return;
            }
            else if (printersManaged == 0)
            {
                //None of the selected printers are network devices, at most they are USB connected devices.
                confirmValidator.ErrorMessage = genErrorText(getString("SDE_ONLY_NETWORK_PRINTERS"), IconType.PrinterError);
            }
            else
            {
                //There was a mixture of network devices and standard usb printers 

                confirmValidator.ErrorMessage = genErrorText(getString("SDE_SOME_NONNETWORK_PRINTERS"), IconType.PrinterWarning);
            }

            // On partial or no success, the confirm box and button are hidden and Cancel becomes
            // OK, so the user can only leave the page after reading the message.
            cancel_button.Text = LangObject.getString(LangID, "SDE_OK");
            BoundBox2.Visible = false;
            confirm_button.Visible = false;
            confirmValidator.IsValid = false;
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            if (char.IsWhiteSpace(url[0]) || url[0] == '\\' || url.StartsWith("//") || url.StartsWith("/\\"))
                return false;
            Uri relative;
            return Uri.TryCreate(url, UriKind.Relative, out relative);
        }

        /// <summary>
        /// Any registration error outside the listed cases, including no error, counts as valid.
        /// </summary>
        private bool IsXSMRegistrationValid()
        {
            bool isValid = true;
            switch ((AMPushError)GS.gs_xcgRegistrationError)
            {
                case AMPushError.IncorrectFormat:
                case AMPushError.IncorrectPath:
                case AMPushError.NotEnabled:
                case AMPushError.PushToInvalidPath:
                case AMPushError.ServerNotAccessible:
                case AMPushError.NotRegisteredSuccessfully:
                    isValid = false;
                    break;
                default:
                    break;
            }

            return isValid;
        }
    }

}
