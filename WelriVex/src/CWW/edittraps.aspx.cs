using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;
using TrapClientInfo = Obrefen.CWW.Discovery.ConfigSet.TrapClientInfo;

namespace Obrefen.CWW
{
    /**
    <summary>
    This class is used by the Traps web page.
    </summary>
    */
    public partial class editTraps : CWWBasePage
    {
        /**
        <summary>
        The constructor for the editTraps class, attaches the Init event.
        </summary>
        */
        public editTraps()
            : base()
        {
            Init += new System.EventHandler(this.Page_Init);
        }

        /**
        <summary>
        Takes the user back to the calling page.
        </summary>
        */
        private void returnCaller()
        {
            string callingPage = "";
            string returnURL = Request.QueryString["returnURL"];
            // Unlike the queue page, the printer and scope parameters are added to a returnURL
            // too, but only when it has no query string of its own.
            if (returnURL != null && isLocalUrl(returnURL))
            {
                callingPage = returnURL;
            }
            else
            {
                // The app-relative "~" path is passed to Response.Redirect, which resolves it
                // against the application root.
                callingPage = "~/Devices/DisplayDevice/displayDevice.aspx";
            }
            if (callingPage.IndexOf("?") < 0)
            {
                callingPage = callingPage + "?printerID=" + this.PrinterID.ToString();
                if (ServerID != null && ServerID.Length != 0)
                    callingPage = callingPage + "&serverID=" + ServerID;
                else if (DirectoryID != null && DirectoryID.Length != 0)
                    callingPage = callingPage + "&directoryID=" + DirectoryID;
                else if (GroupID != null && GroupID.Length != 0)
                    callingPage = callingPage + "&groupID=" + GroupID;
                else
                    callingPage = callingPage + "&groupID=3";
            }
            Response.Redirect(callingPage);
        }

        /**
        <summary>
        Returns true if the URL points into this application rather than to another host.
        </summary>
        */
        private static bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            string trimmed = url.Trim();
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            Uri absolute;
            return !Uri.TryCreate(trimmed, UriKind.Absolute, out absolute);
        }

        /**
        <summary>
        Returns the printers trap actions.
        </summary>
        */
        private TrapsEnabled getPrinterTraps()
        {
            DataTable trapsTable = null;
            TriStateType trapsCapable = TriStateType.UNDETERMINED;
            TrapsEnabled trapsEnabled = TrapsEnabled.UNDETERMINED;
            string ipAddr = "";

            // If the printer is missing, ipAddr stays empty and the page shows the
            // unsupported-traps message.
            if (this.PrinterID > 0)
            {
                Obrefen.CWW.CWWLib.DeviceDB ddb = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);
                using (System.Data.IDataReader rdr = ddb.getDeviceByPrinterID(this.PrinterID))
                {
                    if (rdr.Read())
                    {
                        string printerName = getDBString(rdr, "p_printerName");
                        ipAddr = getDBString(rdr, "p_ipAddress");
                        string ipxNetwork = getDBString(rdr, "p_ipxNetwork");
                        string ipxAddr = getDBString(rdr, "p_ipxAddress");
                        string ipxAddress = Obrefen.CWW.CWWLib.Common.getIPXAddressString(ipxNetwork, ipxAddr);
                        string macAddress = getDBString(rdr, "p_macAddress");
                        string getCommunityStr = getDBString(rdr, "p_getCommunityStr");
                        trapsCapable = (TriStateType)getDBInt32(rdr, "p_trapsCapable");
                        trapsEnabled = (TrapsEnabled)getDBInt32(rdr, "p_trapsInstalled");
                        // The destination table is fetched only when the device has an IP address
                        // and is not marked as trap-incapable; an UNDETERMINED capability still
                        // gets a lookup.
                        if (ipAddr.Length > 0 && trapsCapable != TriStateType.NO)
                        {
                            Obrefen.CWW.CWWLib.Traps traps = new Obrefen.CWW.CWWLib.Traps(this.GS);
                            traps.GS = GS;
                            trapsTable = traps.GetTrapsTableForDevice(ipAddr, ipxAddress, getCommunityStr, this.LangObject, this.LangID);
                            trapsRepeater.DataSource = trapsTable;
                            trapsRepeater.DataBind();
                        }
                    }
                }
            }
            // An empty IP address replaces the general unsupported text with the more specific
            // message.
            if (ipAddr.Length == 0 || trapsCapable == TriStateType.NO)
            {
                tlTrapMessage.Text = getString("SDE_TRAPS_NOT_SUPPORTED");
                if (ipAddr.Length == 0)
                    tlTrapMessage.Text = getString("SDE_TRAPS_NOT_SUPPORTED1");
                trTrapsNotSupported.Visible = true;
                boxTrapActions.Visible = false;
                confirm_button.Visible = false;
                // The cancel button becomes a back button because confirming has no action when
                // traps are unsupported.
                cancel_button.Text = "SDE_BACK";
            }
            else if (trapsEnabled == TrapsEnabled.NOT_ENABLED_VIA)
            {
                tlTrapMessage.Text = getString("SDE_ONLY_ENABLED_VIA");
                trTrapsNotSupported.Visible = true;
                boxTrapActions.Visible = false;
                confirm_button.Visible = false;
                cancel_button.Text = "SDE_BACK";
            }
            else if (trapsTable == null || trapsTable.Rows.Count == 0)
            {
                trTrapsNotSupported.Visible = true;
            }
            else
            {
                // Hiding the row here lets later postbacks know destinations exist, since the
                // clear actions test its visibility.
                trTrapsNotSupported.Visible = false;
            }
            return trapsEnabled;
        }

        /**
        <summary>
        Registers traps with all traps destinations.
        </summary>
        */
        public void TrapRegister(CustomValidator validator)
        {
            bool successful = false;
            Obrefen.CWW.Discovery.DEVICESTATUS statusMinorCode = Obrefen.CWW.Discovery.DEVICESTATUS.OK;
            Device device = new Device(this.GS);
            // Register for all destinations: register=true, all=false, no list.
            bool internalError = false;
            successful = device.registerTrapsSync(PrinterID, true, false, null, ref internalError, ref statusMinorCode);
            if (successful)
                return;
            if (statusMinorCode != Obrefen.CWW.Discovery.DEVICESTATUS.OK)
            {
                string trapsErrorText = Common.GetTrapErrorString(LangObject, LangID, statusMinorCode);
                // A missing trap resource gets an extra hint about the device's trap table.
                if (statusMinorCode == Obrefen.CWW.Discovery.DEVICESTATUS.DEVICE_TRAP_RESOURCE_NOT_FOUND)
                    trapsErrorText += " " + getString("SDE_DEVICES_TRAP_TABLE");
                validator.IsValid = false;
                validator.ErrorMessage = genErrorText(trapsErrorText, IconType.WARNING);
            }
            // The table is reloaded so the page shows the device's state after a failed attempt.
            TrapsEnabled trapsEnabled = getPrinterTraps();
        }

        /**
        <summary>
        Unregister traps with selected destinations.
        </summary>
        */
        public void TrapUnregisterSelected(CustomValidator validator)
        {
            ArrayList trapsToOperateOn = new ArrayList();
            foreach (RepeaterItem item in trapsRepeater.Items)
            {
                if (((CheckBox)item.FindControl("chkRow")).Checked)
                {
                    TrapClientInfo trap = new TrapClientInfo();
                    // The address and port are taken from the rendered row labels, so the port
                    // label must hold an integer or Convert.ToInt32 throws.
                    trap.TrapClient = ((StyledLabel)item.FindControl("litAddress")).Text;
                    trap.TrapClientPort = Convert.ToInt32(((StyledLabel)item.FindControl("litPort")).Text);
                    trap.TrapCommunity = "";
                    trapsToOperateOn.Add(trap);
                }
            }
            if (trapsToOperateOn.Count > 0)
            {
                bool successful = false;
                Obrefen.CWW.Discovery.DEVICESTATUS statusMinorCode = Obrefen.CWW.Discovery.DEVICESTATUS.OK;
                Device device = new Device(this.GS);
                bool internalError = false;
                successful = device.registerTrapsSync(PrinterID, false, false, trapsToOperateOn, ref internalError, ref statusMinorCode);
                if (successful)
                    return;
                // DEVICE_TRAP_RESOURCE_NOT_FOUND is not shown as an error when clearing; every
                // other unsuccessful status is.
                if (statusMinorCode != Obrefen.CWW.Discovery.DEVICESTATUS.DEVICE_TRAP_RESOURCE_NOT_FOUND)
                {
                    validator.IsValid = false;
                    validator.ErrorMessage = genErrorText(Common.GetTrapErrorString(LangObject, LangID, statusMinorCode), IconType.WARNING);
                }
                TrapsEnabled trapsEnabled = getPrinterTraps();
            }
            else if (trTrapsNotSupported.Visible)
            {
                validator.IsValid = false;
                validator.ErrorMessage = genErrorText(
                    getString("SDE_NO_REGISTERED_TRAP"), IconType.WARNING);
            }
            else
            {
                validator.IsValid = false;
                validator.ErrorMessage = genErrorText(
                    getString("SDE_SELECT_TRAP_DESTINATIONS"), IconType.WARNING);
            }
        }

        /**
        <summary>
        Unregister traps with this server.
        </summary>
        */
        public void TrapClearForThis(CustomValidator validator)
        {
            if (trTrapsNotSupported.Visible)
            {
                validator.IsValid = false;
                validator.ErrorMessage = genErrorText(
                    getString("SDE_NO_REGISTERED_TRAP"), IconType.WARNING);
            }
            else
            {
                bool successful = false;
                Obrefen.CWW.Discovery.DEVICESTATUS statusMinorCode = Obrefen.CWW.Discovery.DEVICESTATUS.OK;
                Device device = new Device(this.GS);
                // A null list with all=false clears only this server's registration; the same call
                // with all=true clears every destination.
                bool internalError = false;
                successful = device.registerTrapsSync(PrinterID, false, false, null, ref internalError, ref statusMinorCode);
                if (successful)
                    return;
                if (statusMinorCode != Obrefen.CWW.Discovery.DEVICESTATUS.DEVICE_TRAP_RESOURCE_NOT_FOUND)
                {
                    validator.IsValid = false;
                    validator.ErrorMessage = genErrorText(Common.GetTrapErrorString(LangObject, LangID, statusMinorCode), IconType.WARNING);
                }
                TrapsEnabled trapsEnabled = getPrinterTraps();
            }
        }

        /**
        <summary>
        Unregister traps for all destinations.
        </summary>
        */
        public void TrapClearForAll(CustomValidator validator)
        {
            if (trTrapsNotSupported.Visible)
            {
                validator.IsValid = false;
                validator.ErrorMessage = genErrorText(
                    getString("SDE_NO_REGISTERED_TRAP"), IconType.WARNING);
            }
            else
            {
                bool successful = false;
                Obrefen.CWW.Discovery.DEVICESTATUS statusMinorCode = Obrefen.CWW.Discovery.DEVICESTATUS.OK;
                Device device = new Device(this.GS);
                bool internalError = false;
                successful = device.registerTrapsSync(PrinterID, false, true, null, ref internalError, ref statusMinorCode);
                if (successful)
                    return;
                if (statusMinorCode != Obrefen.CWW.Discovery.DEVICESTATUS.DEVICE_TRAP_RESOURCE_NOT_FOUND)
                {
                    validator.IsValid = false;
                    validator.ErrorMessage = genErrorText(Common.GetTrapErrorString(LangObject, LangID, statusMinorCode), IconType.WARNING);
                }
                TrapsEnabled trapsEnabled = getPrinterTraps();
            }
        }

        /**
        <summary>
        Event handler for the Confirm button
        </summary>
        */
        protected void confirm_button_click(object sender, System.EventArgs e)
        {
            // Exactly one radio should be checked; radRegister is preset on first load so the
            // default action is register.
            if (radRegister.Checked)
                TrapRegister(confirmValidator);
            else if (radClearSelected.Checked)
                TrapUnregisterSelected(confirmValidator);
            else if (radClear.Checked)
                TrapClearForThis(confirmValidator);
            else if (radClearAll.Checked)
                TrapClearForAll(confirmValidator);

            //actionLog
            Obrefen.CWW.CWWLib.ActionLog.addActionLog(this.GS, "SDE_DEVICES", "SDE_TRAPS",
               "SDE_TRAPS_MODIFIED", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());

            // Stays on the page when any validator failed so its message is shown.
            if (Page.IsValid)
                returnCaller();
        }

        /**
        <summary>
        Event handler for the Cancel button
        </summary>
        */
        protected void cancel_button_click(object sender, System.EventArgs e)
        {
            returnCaller();
        }

        /*
        backing property for TrapsEnabledEnum.
        */
        private TrapsEnabled TrapsEnabledEnum
        {
            set
            {
                // Written to ViewState on first load only; nothing in this page reads it back.
                this.ViewState["TrapsEnabledEnum"] = value;
            }
            //we don't need to be able to read TrapsEnabledEnum.
        }

        /**
        <summary>
        Page load event handler
        </summary>
        */
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Register is preselected so confirm always has an action on the first submit.
                this.radRegister.Checked = true;
                this.TrapsEnabledEnum = getPrinterTraps();
                Page.DataBind();
            }
        }

        /**
        <summary>
        Page_Init function
        </summary>
        */
        protected void Page_Init(object sender, System.EventArgs e)
        {
            //Required for Web form Designer support
            InitializeComponent();
        }

        /**
        <summary>
        Required method for Designer support - do not modify
        the contents of this method with the code editor.
        </summary>
        */
        private void InitializeComponent()
        {
        }
    }
}
