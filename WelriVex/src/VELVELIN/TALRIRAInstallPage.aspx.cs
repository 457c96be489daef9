/*
 * Edits the queue settings of a printer model's install profile: port or protocol, LPR queue name,
 * printing by IP or DNS, default sharing, accounting and queue naming. On the first request
 * Page_Load checks the query string, then Setup_Page reads the profile row for modelMapModel
 * through getInstallProfile and fills the controls. Setup_Port must build and select the port list
 * before Setup_QueueCustom, which enables boxes from that selection. The driverConfig control's
 * Save and Cancel events either write the controls back through installProfilesDB or just leave;
 * both end in return_Clean, which redirects to install3.aspx.
 */
using System;
using System.Data;
using System.Text;
using System.DirectoryServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Principal;
using Obrefen.DotNetLib;
using Obrefen.VELVELIN;
using Obrefen.DotNetLib.Print;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using MimeZo.SecurityProvider;

namespace Obrefen.VELVELIN
{
    public class queueConfig : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;

        /// <summary>
        /// Item values are "9100", "2000", "LPR" or "Custom". The selected value decides which text
        /// boxes are enabled and which validator applies, and it is saved as the profile's port.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList selStandardPort;
        protected System.Web.UI.WebControls.TextBox txtLprQueueName;
        protected System.Web.UI.WebControls.CustomValidator invalidLPR;

        /// <summary>
        /// Hidden, together with tr_port_blurb, when the install server runs Linux, where only LPR
        /// is offered.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow tr_custom_raw_port_number;
        protected System.Web.UI.WebControls.TextBox txtCustomRawPortNumber;
        protected System.Web.UI.WebControls.CustomValidator invalidPort;

        protected System.Web.UI.WebControls.TableRow tr_port_blurb;

        protected System.Web.UI.WebControls.RadioButton radPrintViaIP;
        protected System.Web.UI.WebControls.RadioButton radPrintViaDNS;

        protected System.Web.UI.WebControls.CheckBox chkShareByDefault;

        /// <summary>
        /// Hidden by Setup_Page unless CWWPro is set.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow tr_accounting;
        protected System.Web.UI.WebControls.CheckBox chkAccountingByDefault;  

        protected System.Web.UI.WebControls.RadioButton radQueuNameIp;
        /// <summary>
        /// Shows the sysDescr followed by a literal "_&lt;IP&gt;" as a sample queue name.
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel printerType;
        protected System.Web.UI.WebControls.RadioButton radQueuNameDns;
        protected System.Web.UI.WebControls.RadioButton radQueuNameNone;

        protected Obrefen.CWW.driverConfig driverConfig;

        public queueConfig()
        {
            // Page_Init is hooked here so that InitializeComponent runs during the page's Init
            // phase.
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void onChange_Port(object sender, EventArgs e)
        {
            // The profile is read again on each port change because the reader from the first load
            // is disposed when Setup_Page returns.
            string modelMapModel = Request.QueryString["modelMapModel"].ToString();
            using (var objRsProfiles = getInstallProfile(modelMapModel))
            {
                // Only the enabled state and contents of the LPR and custom port boxes are
                // refreshed; the other controls keep their posted values.
                Setup_QueueCustom(objRsProfiles);
            }
            driverConfig.HandleServerPostback();
        }

        protected void ValidateLPR(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            MasterPage.DisableSmartNav = true;
            StringBuilder errorBuffer = new StringBuilder(255);
            args.IsValid = true;

            // The check applies only when LPR is the selected port; with any other port an empty
            // queue name passes.
            if (selStandardPort.SelectedItem.Value.ToString().Equals("LPR") == true)
            {
                if (txtLprQueueName.Text.ToString().Length == 0)
                {
                    errorBuffer.Remove(0, errorBuffer.Length);

                    args.IsValid = false;
                    invalidLPR.IsValid = false;

                    errorBuffer.Append(LangObject.getString(LangID, "SDE_NO_LPR_QUEUE") + " ");
                    // The message comes from the localized SDE_NO_LPR_QUEUE string with a trailing
                    // space, passed through genErrorText.
                    invalidLPR.ErrorMessage = genErrorText(errorBuffer.ToString());
                }
            }
        }

        protected void ValidatePort(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            MasterPage.DisableSmartNav = true;
            StringBuilder errorBuffer = new StringBuilder(255);
            int tempVar;
            args.IsValid = true;

            // Only the Custom choice is checked: an empty box fails with SDE_NO_CUSTOM_PORT, and
            // text that int.Parse rejects fails with SDE_CUSTOM_PORT_MUST.
            if (selStandardPort.SelectedItem.Value.ToString().Equals("Custom") == true)
            {
                if (txtCustomRawPortNumber.Text.ToString().Length == 0)
                {
                    args.IsValid = false;
                    invalidPort.IsValid = false;

                    invalidPort.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_CUSTOM_PORT"));
                }
                else
                {
                    try
                    {
                        // The parsed value is discarded; the call serves only as a format test, so
                        // "9101" passes and "91a" fails.
                        tempVar = int.Parse(txtCustomRawPortNumber.Text.ToString());
                    }
                    catch
                    {
                        args.IsValid = false;
                        invalidPort.IsValid = false;
                        invalidPort.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CUSTOM_PORT_MUST"));
                    }
                }
            }
        }

        protected void driverConfig_OnClickSave()
        {
            // With a preset choice the stored port is its item value; with Custom it is the raw
            // text of the custom box. For example, Custom plus "9101" stores "9101".
            string protocol = selStandardPort.SelectedItem.Value.ToString();
            if (protocol.ToString().Equals("Custom") == true)
            {
                protocol = txtCustomRawPortNumber.Text.ToString();
            }
            string lprQueueName = txtLprQueueName.Text.ToString();
            // Anything other than the IP radio being checked is saved as "dns".
            string printVia = radPrintViaIP.Checked == true ? "ip" : "dns";
            bool enableSharing = chkShareByDefault.Checked;
            bool accounting = chkAccountingByDefault.Checked;
            // Stays empty if none of the three naming radios is checked.
            string queueNameType = "";
            if (radQueuNameIp.Checked == true)
            {
                queueNameType = "sysDescr_IP";
            }
            else if (radQueuNameDns.Checked == true)
            {
                queueNameType = "host_domain";
            }
            else if (radQueuNameNone.Checked == true)
            {
                queueNameType = "none";
            }
            // An empty server name is always written.
            string windowsServerName = "";
            string modelMapModel = Request.QueryString["modelMapModel"].ToString();

            installProfilesDB.updateInstallProfiles(modelMapModel, protocol,
                lprQueueName, printVia, enableSharing,
                queueNameType, windowsServerName, accounting);
            // Redirects away after saving, so this request renders no page.
            return_Clean();
        }

        void driverConfig_OnClickCancel()
        {
            return_Clean();
        }

        /// <summary>
        /// Gets the install profile of a printer model, positioned on its first row.
        /// </summary>
        /// <param name="model">String holding the model map model</param>
        /// <returns>A DataReader object, or null if no model is given</returns>
        private IDataReader getInstallProfile(String model)
        {
            if (model != null)
            {
                // The reader is advanced to its first row before it is returned, so callers read
                // columns with GetOrdinal and GetString straight away.
                IDataReader printerDetailReader = installProfilesDB.getInstallProfilesBySysDescr(model);
                printerDetailReader.Read();
                return printerDetailReader;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lazily fetches the install server from the session key "installServer" and caches it in
        /// m_installServer for the rest of the request. The result is null if the session holds
        /// nothing, or something other than an InstallServer.
        /// </summary>
        protected Obrefen.CWW.CWWLib.InstallServer InstallServer
        {
            get
            {
                if (m_installServer == null)
                {
                    m_installServer = SessionGetObject("installServer") as Obrefen.CWW.CWWLib.InstallServer;
                }
                return m_installServer;
            }
        }

        private void Setup_Port(IDataReader objRsProfiles)
        {
            selStandardPort.Items.Clear();
            bool custom = false;
            // For a Linux install server the list holds just LPR, which is then the only and
            // selected item, and the method returns before the stored port is examined.
            if ( ( InstallServer != null && InstallServer.OSType == Obrefen.DotNetLib.Print.OSType.Linux ) )
            {
                selStandardPort.Items.Add(new ListItem("LPR", "LPR"));
                tr_custom_raw_port_number.Visible = false;
                tr_port_blurb.Visible = false;
                return;
            }
            // Builds the four choices in a fixed order. Index 3 is Custom, which the fallback
            // below relies on.
            for (int i = 0; i < 4; i++)
            {
                string lvalue = "", text = "";
                switch (i)
                {
                    case 0:
                        lvalue = text = "9100";
                        break;
                    case 1:
                        lvalue = text = "2000";
                        break;
                    case 2:
                        lvalue = text = "LPR";
                        break;
                    case 3:
                        lvalue = "Custom";
                        text = LangObject.getString(LangID, "SDE_CUSTOM");
                        break;
                    default:
                        break;
                }
                selStandardPort.Items.Add(new ListItem(text, lvalue));

                // Selects the item whose value equals the stored ip_port. For example, "2000"
                // selects index 1.
                if (lvalue.Equals(objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_port"))))
                {
                    selStandardPort.SelectedIndex = i;
                    custom = true;
                }
            }
            // When no item value matches the stored port, for example "9101", Custom at index 3 is
            // selected, and Setup_QueueCustom then shows "9101" in the custom box.
            if (!custom)
            {
                selStandardPort.SelectedIndex = 3;
            }
        }

        private void Setup_QueueCustom(IDataReader objRsProfiles)
        {
            // The LPR queue name is always loaded from the profile, even when the box is disabled
            // because another port is chosen.
            txtLprQueueName.Text = objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_lprQueueName"));
            if (selStandardPort.SelectedItem.Value.ToString() != "LPR")
            {
                txtLprQueueName.Enabled = false;
            }
            else
            {
                txtLprQueueName.Enabled = true;
            }
            if (selStandardPort.SelectedItem.Value.ToString().Equals("9100") ||
                selStandardPort.SelectedItem.Value.ToString().Equals("2000") ||
                selStandardPort.SelectedItem.Value.ToString().Equals("LPR"))
            {
                // using preset port.  disable custom box
                txtCustomRawPortNumber.Text = "";
                txtCustomRawPortNumber.Enabled = false;
            }
            else
            {
                // The custom box is cleared first and refilled only when the stored port is not
                // one of the presets. Switching to Custom while the profile holds "9100" therefore
                // leaves it empty.
                txtCustomRawPortNumber.Text = "";
                txtCustomRawPortNumber.Enabled = true;
                if (
                    !(objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_port")).Equals("9100")) &&
                    !(objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_port")).Equals("2000")) &&
                    !(objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_port")).Equals("LPR"))
                    )
                {
                    txtCustomRawPortNumber.Text = objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_port"));
                }
            }
        }

        private void Setup_Page()
        {
            MasterPage.Title = LangObject.getString(LangID, "SDE_CONFIGURE_QUEUE_PROFILE")
                                + " " + Request.QueryString["sysDescr"].ToString();
            // Only sysDescr is HTML-encoded, because the suffix is already written as entities.
            // For example, "A&B" renders as "A&B_<IP>".
            printerType.Text = HttpUtility.HtmlEncode(Request.QueryString["sysDescr"].ToString()) + "_&lt;IP&gt;";

            string modelMapModel = Request.QueryString["modelMapModel"].ToString();
            using (var objRsProfiles = getInstallProfile(modelMapModel))
            {
                Setup_Port(objRsProfiles);
                Setup_QueueCustom(objRsProfiles);

                // A stored value other than "ip" or "dns" leaves both radios unchecked.
                if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_printVia")).Equals("ip"))
                {
                    radPrintViaIP.Checked = true;
                }
                else if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_printVia")).Equals("dns"))
                {
                    radPrintViaDNS.Checked = true;
                }

                if (objRsProfiles.GetBoolean(objRsProfiles.GetOrdinal("ip_enableSharing")))
                {
                    chkShareByDefault.Checked = true;
                }
                else
                {
                    chkShareByDefault.Checked = false;
                }

                bool accounting = objRsProfiles.GetBoolean(objRsProfiles.GetOrdinal("ip_accounting"));
                chkAccountingByDefault.Checked = accounting ? true : false;                

                // As with printVia, an unrecognized naming type checks none of the three radios,
                // and saving then stores an empty type.
                if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_queueNameType")).Equals("sysDescr_IP"))
                {
                    radQueuNameIp.Checked = true;
                }
                else if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_queueNameType")).Equals("host_domain"))
                {
                    radQueuNameDns.Checked = true;
                }
                else if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_queueNameType")).Equals("none"))
                {
                    radQueuNameNone.Checked = true;
                }
            }

            // Runs after the reader is closed and only controls visibility; the accounting
            // checkbox is still loaded and saved.
            if (!CWWPro)
            {
                tr_accounting.Visible = false;
            }
        }

        private bool isValidQueryString()
        {
            // Each required key that is missing is logged with the full query string, and false is
            // returned, which makes Page_Load redirect home.
            if (Request.QueryString["sysDescr"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(
                    "queueConfig.aspx:\n" +
                    "Request.QueryString[\"sysDescr\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }
            if (Request.QueryString["manufacturer"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(
                    "queueConfig.aspx:\n" +
                    "Request.QueryString[\"manufacturer\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }
            if (Request.QueryString["modelMapModel"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(
                    "queueConfig.aspx:\n" +
                    "Request.QueryString[\"modelMapModel\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }
            var installOriginalReference = Request.QueryString["installOriginalReference"].ToString();
            // When the page is reached from displayDirectory or displayDevice, no install server
            // or group is needed. Otherwise selInstallServerID and at least one of groupID or
            // serverID must be present.
            if (!(installOriginalReference.Equals("displayDirectory") ||
                    installOriginalReference.Equals("displayDevice")))
            {
                if (Request.QueryString["selInstallServerID"] == null)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(
                        "queueConfig.aspx:\n" +
                        "Request.QueryString[\"selInstallServerID\"] == null\n" +
                        "Request.QueryString = " + Request.QueryString.ToString());
                    return false;
                }
                if (Request.QueryString["groupID"] == null && Request.QueryString["serverID"] == null)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(
                        "queueConfig.aspx:\n" +
                        "Request.QueryString[\"groupID\"] == null &&"
                            + " Request.QueryString[\"serverID\"] == null\n" +
                        "Request.QueryString = " + Request.QueryString.ToString());
                    return false;
                }
            }
            return true;
        }

        private void return_Clean()
        {
            string append = "";
            // Rebuilds the query string without the three model keys, URL-encoding only the
            // values. For example, ?sysDescr=X&groupID=5&modelMapModel=M gives
            // install3.aspx?groupID=5.
            if (Request.QueryString.Count > 0)
            {
                string[] allKeys = Request.QueryString.AllKeys;
                for (int i = 0; i < Request.QueryString.Count; i++)
                {
                    if (allKeys[i].Equals("sysDescr") == false && allKeys[i].Equals("manufacturer") == false &&
                        allKeys[i].Equals("modelMapModel") == false)
                    {
                        // The first kept key starts the string with "?"; each later key is joined
                        // with "&".
                        if (append.Length == 0)
                        {
                            append += "?" + allKeys[i] + "=" + Server.UrlEncode(Request.QueryString[allKeys[i]]);
                        }
                        else
                        {
                            append += "&" + allKeys[i] + "=" + Server.UrlEncode(Request.QueryString[allKeys[i]]);
                        }
                    }
                }
            }
            Response.Redirect("install3.aspx" + append);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Handlers are attached on every request, postbacks included, so the control can raise
            // Save or Cancel in the same request.
            driverConfig.OnClickSave += new CWW.driverConfig.eventDelegate(driverConfig_OnClickSave);
            driverConfig.OnClickCancel += new CWW.driverConfig.eventDelegate(driverConfig_OnClickCancel);
            // The database helpers are rebuilt on each request from GS.Dsn, before any setup or
            // event handler uses them.
            installProfilesDB = new Obrefen.CWW.CWWLib.InstallProfilesDB(GS.Dsn);
            driverInfoDB = new Obrefen.CWW.CWWLib.DriverInfoDB(GS.Dsn);
            objXrxcInstallPrinter = new Obrefen.DotNetLib.Print.PrintServer();

            // Controls are filled from the database only on the first request. On postbacks they
            // keep their posted and view-state values, so user edits are not overwritten.
            if (!Page.IsPostBack)
            {
                if (isValidQueryString())
                {
                    Setup_Page();
                }
                else
                {
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
                }
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        private Obrefen.CWW.CWWLib.InstallProfilesDB installProfilesDB;
        private Obrefen.CWW.CWWLib.DriverInfoDB driverInfoDB;
        private Obrefen.DotNetLib.Print.PrintServer objXrxcInstallPrinter;
        /// <summary>
        /// Backing field for the InstallServer property; null until that property is first read in
        /// a request.
        /// </summary>
        private Obrefen.CWW.CWWLib.InstallServer m_installServer = null;
        #endregion

        /// <summary>
        /// Subscribed in the constructor. It only calls the empty InitializeComponent.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }
    }
}
