using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.DotNetLib.Print;
using Obrefen.DotNetServiced;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for install3.
    /// </summary>
    public class install3 : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        public static int DefaultServerID = 101;
        protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenPrinterIDList;
        protected System.Web.UI.WebControls.CheckBox UnsignedDrivers;
        protected System.Web.UI.WebControls.CheckBox chkDrvSignPolUnknownInstallSrv;
        protected System.Web.UI.WebControls.CheckBox chkDrvSignPolUnknownCwwSrv;
        protected System.Web.UI.WebControls.Table tblError;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slWarnings;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel serverNameLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel DNSName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel OSTypeName;
        protected System.Web.UI.WebControls.Table cwwPolicyTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel cwwPolicyContentLabel;
        protected System.Web.UI.WebControls.TableRow cwwXPPolicyRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel cwwXPPolicyLabel;
        protected System.Web.UI.WebControls.Table policyTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel policyContentLabel;
        protected System.Web.UI.WebControls.TableRow policyXPRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel policyXPLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_effective_publishing_allowed;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_auto_publishing_allowed;
        protected System.Web.UI.WebControls.Repeater printerTypeRepeater;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton finishButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancelButton;
        protected System.Web.UI.WebControls.CustomValidator invalidDriver;
        protected System.Web.UI.WebControls.CustomValidator validLocalSpooler;
        protected System.Web.UI.WebControls.CustomValidator validRemoteSpooler;

        protected Obrefen.DotNetLib.Print.InstallPrinter3 objInstallPrinterst;
        protected Obrefen.DotNetLib.Print.PrintServer objPrintServer;
        protected Obrefen.DotNetLib.Print.PrintQueue objPrintQueue;
        static string UNKNOWN_MODEL = "unkown_model";
        private InstallSettings m_installSettings = null;
        private InstallServer m_installServer = null;
        DriverOptions m_driverOptions = null;

        protected InstallServer InstallServer
        {
            get
            {
                if (null == m_installServer)
                {
                    m_installServer = SessionGetObject("installServer") as InstallServer;
                }
                return m_installServer;
            }
            set
            {
                m_installServer = value;
                Session["installServer"] = m_installServer;
            }
        }
        protected InstallSettings InstallSettings
        {
            get
            {
                if (null == m_installSettings)
                {
                    m_installSettings = SessionGetObject("installSettings") as InstallSettings;
                }
                return m_installSettings;
            }
            set
            {
                m_installSettings = value;
                Session["installSettings"] = m_installSettings;
            }
        }

        protected DriverOptions DriverOptions
        {
            get
            {
                if (null == m_driverOptions)
                {
                    m_driverOptions = SessionGetObject("driverOptions") as DriverOptions;
                }
                return m_driverOptions;
            }
            set
            {
                m_driverOptions = value;
                Session["driverOptions"] = m_driverOptions;
            }
        }

        public install3()
        {
            Page.Init += new EventHandler(Page_Init);
        }

        private bool IsNeededDriverMissing(out string bucketName)
        {
            bool result = false;
            bucketName = "";
            if (null != DriverOptions)
            {
                foreach (DictionaryEntry entry in DriverOptions)
                {
                    DriverBuckets buckets = (DriverBuckets)entry.Value;
                    foreach (DriverBucket bucket in buckets)
                    {
                        // See if we're installing to the OS this bucket is for
                        OSType osType = (OSType)0;
                        // With no install server the OS type stays 0, and supportsOS decides
                        // whether that type matches the bucket.
                        if (null != InstallServer)
                            osType = InstallServer.OSType;  // Only see if it's needed if we're installing to it
                        if (bucket.supportsOS(osType))
                        {
                            if (bucket.DriverMissing)
                            {
                                result = true;
                                bucketName = bucket.Name;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }


        protected void btnFinish_Click(object sender, EventArgs e)

        {
            string strErrMsg = "";
            bool accounting = false;
            Obrefen.CWW.CWWLib.Queue objQueue = new Obrefen.CWW.CWWLib.Queue(GS);

            if (Page.IsValid)
            {
                // make sure all drivers are installed
                string bucketName;
                // A needed driver that is missing stops the install before any name checks run.
                if (IsNeededDriverMissing(out bucketName))
                {
                    invalidDriver.IsValid = false;

                    strErrMsg = LangObject.getString(LangID, "SDE_SERVER_WHICH_PRINTERS");
                    strErrMsg += " " + LangObject.getString(LangID, "SDE_ONE_MORE_PRINTERS");
                    strErrMsg += " " + LangObject.getString(LangID, "SDE_INSTALLATION_CANNOT_CONTINUE");
                    strErrMsg += "\n\n" + LangObject.getString(LangID, "SDE_CLICK_CONFIGURE_CHOOSE");
                    strErrMsg = strErrMsg.Replace("{OSNAME}", bucketName);

                    invalidDriver.ErrorMessage = genErrorText(strErrMsg, IconType.Error);
                    return;
                }

                // Unsigned drivers block the install when either the target server or the local OS
                // requires signed drivers.
                if ((null != InstallServer && InstallServer.OSRequiresSignedDrivers) || (null != InstallSettings && InstallSettings.LocalOSRequiresSignedDrivers))
                {
                    if (true == UnsignedDrivers.Checked)
                    {
                        invalidDriver.IsValid = false;
                        invalidDriver.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PRODNAME_CANNOT_INSTALL"), IconType.Error);
                        return;
                    }
                }

                // An unknown signing policy on the target server also blocks the install, and the
                // warning shown with it is reused as the error.
                if (true == chkDrvSignPolUnknownInstallSrv.Checked)
                {
                    invalidDriver.IsValid = false;
                    string strMsg = policyContentLabel.Text;
                    invalidDriver.ErrorMessage = genErrorText(strMsg, IconType.Error);
                    return;
                }

                Obrefen.CWW.CWWLib.QueueDB objRSQueue = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
                Obrefen.CWW.CWWLib.ComputersDB objRScomp = new Obrefen.CWW.CWWLib.ComputersDB(GS.Dsn);

                int nServerID = Int32.Parse(Request.QueryString["selInstallServerID"]);

                // TextBoxes have changed - update the tables
                saveControlsToPrinterListTables();

                int numPrintTypes = printerTypeRepeater.Items.Count;
                for (int i = 0; i < numPrintTypes; i++)
                {
                    Repeater deviceQueueNames = (Repeater)(printerTypeRepeater.Items[i].FindControl("deviceQueueNames"));
                    int numDevices = deviceQueueNames.Items.Count;
                    for (int j = 0; j < numDevices; j++)
                    {
                        string printerIdText = ((System.Web.UI.HtmlControls.HtmlInputHidden)(deviceQueueNames.Items[j].FindControl("printerID"))).Value;

                                    DataRow row = null;
                                    if (null != InstallSettings)
                                        row = InstallSettings.GetPrinterListRowForPrinter(printerIdText);
                                    bool tempAccounting = false;
                                    bool tempShare = false;

                                    if (row != null)
                                    {
                                        tempAccounting = Boolean.Parse(row["accounting"].ToString());
                                        tempShare = Boolean.Parse(row["share"].ToString());
                                    }

                                    // This keeps a true value once any device has accounting set.
                                    if (accounting == false)
                                    {
                                        accounting = tempAccounting;
                                    }

                                    System.Web.UI.HtmlControls.HtmlInputCheckBox chkShare = (System.Web.UI.HtmlControls.HtmlInputCheckBox)(deviceQueueNames.Items[j].FindControl("chkShare"));
                                    TextBox shareNameBox = (System.Web.UI.WebControls.TextBox)(deviceQueueNames.Items[j].FindControl("shareNameBox"));
                                    CustomValidator shareNameValidator = (System.Web.UI.WebControls.CustomValidator)(deviceQueueNames.Items[j].FindControl("shareNameValidator"));

                                    bool _shareNameIsValid = objQueue.validateShareName(chkShare, shareNameBox, LangObject, LangID);
                                    if (_shareNameIsValid == false)
                                    {
                                        shareNameValidator.IsValid = false;
                                        shareNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_SHARE_NAME"), IconType.Error);
                                    }

                                    // The share name taken from the row was copied from the text
                                    // box just above. A duplicate check only runs for shared
                                    // devices whose name is well formed.
                                    if (tempShare == true && _shareNameIsValid == true)
                                    {
                                        string tempShareName = ((row == null)) ? string.Empty : row["shareName"].ToString();

                                        if (objRSQueue.sharenameExistsByServerID(tempShareName, nServerID))
                                        {
                                            shareNameValidator.IsValid = false;
                                            _shareNameIsValid = false;
                                            shareNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ANOTHER_QUEUE_SHARE"), IconType.Error);
                                        }
                                    }

                                    TextBox queueNameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("queueNameBox"));
                                    CustomValidator queueNameValidator = (System.Web.UI.WebControls.CustomValidator)(deviceQueueNames.Items[j].FindControl("queueNameValidator"));

                                    if (objQueue.validateQueueName(queueNameBox, LangObject, LangID))
                                    {
                                        // perform queue name check
                                        if (objRSQueue.queuenameExistsByServerID(queueNameBox.Text, nServerID))
                                        {
                                            queueNameValidator.IsValid = false;
                                            queueNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ANOTHER_QUEUE_QUEUE"), IconType.Error);
                                        }
                                    }
                                    else
                                    {
                                        queueNameValidator.IsValid = false;
                                        queueNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_QUEUE_NAME1"), IconType.Error);
                                    }
                                    TextBox portNameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("portNameBox"));
                                    CustomValidator portNameValidator = (CustomValidator)(deviceQueueNames.Items[j].FindControl("portNameValidator"));

                                    if (!objQueue.validatePortName(portNameBox, LangObject, LangID))
                                    {
                                        portNameValidator.IsValid = false;
                                        portNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_PORT_NAME"), IconType.Error);
                                    }
                    }

                }

                // The per-device validators set above can make the page invalid again, so this is
                // checked a second time before the transfer.
                if (Page.IsValid)
                {
                    Server.Transfer(Page.ResolveUrl("~/Wizards/InstallPrinters/installResults.aspx?" + Request.QueryString.ToString()));
                }
            }
        }


        protected void queueNameValidation(Object source, ServerValidateEventArgs args)
        {
            try
            {
                string queueName = args.Value;

                // Names that are blank after trimming, or that contain any of \ / , < > : " | @,
                // are rejected. Any exception also counts as invalid.
                args.IsValid = ((queueName.Trim().Length > 0) &&
                    (queueName.IndexOf("\\") == -1) &&
                    (queueName.IndexOf("/") == -1) &&
                    (queueName.IndexOf(",") == -1) &&
                    (queueName.IndexOf("<") == -1) &&
                    (queueName.IndexOf(">") == -1) &&
                    (queueName.IndexOf(":") == -1) &&
                    (queueName.IndexOf("\"") == -1) &&
                    (queueName.IndexOf("|") == -1) &&
                    (queueName.IndexOf("@") == -1));

                if (!(args.IsValid))
                {
                    ((System.Web.UI.WebControls.CustomValidator)(source)).ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_QUEUE_NAME1"), IconType.Error);
                }
            }
            catch
            {
                args.IsValid = false;
            }
        }


        protected void btnConfig_Click(object sender, CommandEventArgs e)
        {
            saveControlsToPrinterListTables();
            string sysDescr, manufacturer, modelMapModel;
            // CommandArgument must hold three '&'-separated parts: sysDescr, manufacturer and
            // model map model.
            string[] split = e.CommandArgument.ToString().Split('&');
            sysDescr = split[0];
            manufacturer = split[1];
            modelMapModel = split[2];

            string strQry = e.CommandName + "?" + Request.QueryString;
            strQry += "&sysDescr=" + Server.UrlEncode(sysDescr);
            strQry += "&manufacturer=" + Server.UrlEncode(manufacturer);
            strQry += "&modelMapModel=" + Server.UrlEncode(modelMapModel);
            // The printer ID list is carried in the query string only once, so returning from
            // configuration does not append it again.
            if (Request.QueryString["HiddenPrinterIDList"] == null)
                strQry += "&HiddenPrinterIDList=" + Server.UrlEncode(HiddenPrinterIDList.Value);
            Response.Redirect(Page.ResolveUrl(strQry));
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            string installDoneCancelUrl = Request.QueryString["installDoneCancelUrl"];
            Response.Redirect(GetLocalRedirectUrl(installDoneCancelUrl));
        }

        private string GetLocalRedirectUrl(string url)
        {
            string resolved = string.IsNullOrEmpty(url) ? string.Empty : Page.ResolveUrl(url.Trim());
            Uri relativeUri;
            // Only relative local paths are accepted. Protocol-relative forms such as "//" or "/\"
            // and anything that is not a relative URI fall back to the home page.
            if (resolved.Length == 0 ||
                resolved.StartsWith("//") ||
                resolved.StartsWith("/\\") ||
                resolved.StartsWith("\\") ||
                !Uri.TryCreate(resolved, UriKind.Relative, out relativeUri))
            {
                return Page.ResolveUrl("~/home.aspx");
            }
            return resolved;
        }


        /// <summary>
        /// Gets the model and IP address of the device with the given printer ID.
        /// </summary>
        /// <param name="strPrinterID">PrinterID to get info about.</param>
        /// <param name="model">Model of the device.</param>
        /// <param name="ipAddress">IP Address of the device.</param> 
        private void getDeviceProperty(string strPrinterID, out string model, out string ipAddress)
        {
            model = "";
            ipAddress = "";

            if (null != strPrinterID)
            {
                using (IDataReader objRdrDevice = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn).getDeviceByPrinterID(Int32.Parse(strPrinterID)))
                {
                    if (objRdrDevice.Read())
                    {
                        model = getDBString(objRdrDevice, "p_model");
                        ipAddress = objRdrDevice.GetString(objRdrDevice.GetOrdinal("p_ipAddress"));
                    }
                }
            }
        }

        //---------------------------------------------------------
        // Setup_PageTitle()
        //
        // Setup the page title frame with the correct page title.
        //---------------------------------------------------------
        private void Setup_PageTitle()
        {
            string originalReference = Request.QueryString["installOriginalReference"];
            string printerIPAddress = "";
            string printerModel = "";
            string strTitleMessage = "";
            switch (originalReference)
            {
                case "displayDevice":
                    getDeviceProperty((System.Convert.ToString(this.GetFromSession<string>("installPrinterIDList", false))), out printerModel, out printerIPAddress);
                    strTitleMessage = LangObject.getString(LangID, "SDE_INSTALL_PRINTER");
                    if (printerModel.Length > 0)
                    {
                        strTitleMessage += " " +
                            Server.HtmlEncode(printerModel);
                    }
                    else
                    {
                        strTitleMessage += " " + printerIPAddress;
                    }
                    break;
                case "displayGroup":
                    strTitleMessage = string.Format("{0} {1}", LangObject.getString(LangID, "SDE_INSTALL_GROUP"),
                        Server.HtmlEncode(CompleteGroupName));
                    break;
                case "displayServer":
                case "displayComputer":
                case "displayDirectory":
                    strTitleMessage = LangObject.getString(LangID, "SDE_INSTALL_PRINTERS");
                    break;
                case "wizards":
                    strTitleMessage = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_INSTALL_GROUP"),
                        Server.HtmlEncode(CompleteGroupName), LangObject.getString(LangID, "SDE_STEP_4_OF"));
                    break;
            }
            MasterPage.Title = strTitleMessage;
        }

        private bool isValidQueryString()
        {
            if (Request.QueryString["installDoneCancelUrl"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("install3.aspx:\n" +
                    "Request.QueryString[\"installDoneCancelUrl\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }

            if (Request.QueryString["installOriginalReference"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("install3.aspx:\n" +
                    "Request.QueryString[\"installOriginalReference\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }

            // Either a session ID list or a HiddenPrinterIDList value in the query string is
            // required.
            if (SecurityCommon.GetFromSessionContainer<string>(Session["installPrinterIDList"]) == null && Request.QueryString["HiddenPrinterIDList"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("install3.aspx:\n" +
                    "Session[\"installPrinterIDList\"] == null && Request.QueryString[\"HiddenPrinterIDList\"] == null");
                return false;
            }

            if (Request.QueryString["selInstallServerID"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("install3.aspx:\n" +
                    "Request.QueryString[\"selInstallServerID\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }

            if (Request.QueryString["groupID"] == null && Request.QueryString["serverID"] == null && Request.QueryString["directoryID"] == null && Request.QueryString["ComputerID"] == null)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("install3.aspx:\n" +
                    "Request.QueryString[\"groupID\"] == null && Request.QueryString[\"serverID\"] == null && Request.QueryString[\"directoryID\"] == null\n" +
                    "Request.QueryString = " + Request.QueryString.ToString());
                return false;
            }

            // The validated query list is copied into the session when the session lacks it.
            // Otherwise the hidden field is refreshed for the next postback.
            if (SecurityCommon.GetFromSessionContainer<string>(Session["installPrinterIDList"]) == null)
            {
                string printerIDList = Convert.ToString(Request.QueryString["HiddenPrinterIDList"]);
                if (SecurityCommon.ValidateRequestData(printerIDList, SecurityCommon.ObjectDataType.IDList))
                {
                    SaveToSession("installPrinterIDList", printerIDList);
                }
            }
            else
            {
                string printerIDList = Convert.ToString(Request.QueryString["installPrinterIDList"]);
                if (SecurityCommon.ValidateRequestData(printerIDList, SecurityCommon.ObjectDataType.IDList))
                {
                    HiddenPrinterIDList.Value = Request.QueryString["installPrinterIDList"];
                }
            }

            return true;
        }

        private void setServerPolicy(string serverIPAddress, Obrefen.Gardetra.WidgetsServerControls.StyledLabel policyContentLabel_, bool isXP, Obrefen.Gardetra.WidgetsServerControls.StyledLabel policyXPLabel_, TableRow policyXPRow, CheckBox chkDrvSignPolUnknown)
        {
            // Setup server Policy Section
            chkDrvSignPolUnknown.Checked = false;
            // The policy starts at all bits set until the server answers. Any value other than
            // Warn is reported as accepting only signed drivers.
            DriverSigningPolicyType serverPolicy = (DriverSigningPolicyType)(~0);
            PrintErrorType policyError;
            Computers policycomputers = new Computers(GS);

            serverPolicy = policycomputers.getServerDriverSigningPolicy(serverIPAddress, out policyError);

            if (policyError != PrintErrorType.Success)
            {
                chkDrvSignPolUnknown.Checked = true;
                string strMsg = LangObject.getString(LangID, "SDE_UNABLE_DETERMINE_DRIVER");
                if (policyError == PrintErrorType.AccessDenied)
                    strMsg += " " + LangObject.getString(LangID, "SDE_ACCESS_DENIED_SERVER");
                else if (policyError == PrintErrorType.NotConnected || policyError == PrintErrorType.WinspoolError)
                    strMsg += " " + LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_SERVER1");
                policyContentLabel_.Text = genErrorText(strMsg, IconType.Warning);
            }
            else
            {
                if (serverPolicy != DriverSigningPolicyType.Warn)
                {
                    policyContentLabel_.Text = genErrorText(LangObject.getString(LangID, "SDE_ACCEPT_ONLY_SIGNED"), IconType.Warning);
                }
                else
                {
                    policyContentLabel_.Text = LangObject.getString(LangID, "SDE_ACCEPT_BOTH_SIGNED");
                }
            }

            if (isXP)
            {
                policyXPLabel_.Text = genErrorText(LangObject.getString(LangID, "SDE_WINDOWS_XP_ABOVE"), IconType.Warning);
                policyXPRow.Visible = true;
            }
        }

        private void Setup_Policy()
        {
            Obrefen.CWW.CWWLib.Computers computers = new Obrefen.CWW.CWWLib.Computers(GS);

            //==== CWW System Policy ====//
            if ((null != InstallSettings) && (OSType.Win2k3_ia64 == InstallSettings.LocalOSType))
            {
                cwwPolicyContentLabel.Text = LangObject.getString(LangID, "SDE_ACCEPT_BOTH_SIGNED");
            }
            else
            {
                bool signed = false;
                if (null != InstallSettings)
                    signed = InstallSettings.LocalOSRequiresSignedDrivers;
                // An empty address queries the local system's policy.
                setServerPolicy("", cwwPolicyContentLabel, signed, cwwXPPolicyLabel, cwwXPPolicyRow, chkDrvSignPolUnknownCwwSrv);
            }

            //     Server Name
            serverNameLabel.Text = string.Format("{0} ({1})",
                ((null != InstallServer) ? InstallServer.Name : string.Empty),
                ((null != InstallServer) ? InstallServer.DNSName : string.Empty));

            DNSName.Text = (null != InstallServer) ? InstallServer.DNSName : string.Empty;
            OSTypeName.Text = (null != InstallServer) ? InstallServer.OSTypeString : string.Empty;

            if ((null != InstallServer) && (OSType.Win2k3_ia64 == InstallServer.OSType))
            {
                policyContentLabel.Text = LangObject.getString(LangID, "SDE_ACCEPT_BOTH_SIGNED");
            }
            else
            {
                setServerPolicy((null != InstallServer) ? InstallServer.IPAddress : string.Empty, policyContentLabel, (null != InstallServer) ? InstallServer.OSRequiresSignedDrivers : false, policyXPLabel, policyXPRow, chkDrvSignPolUnknownInstallSrv);
            }

            // Setup print to server section
            label_effective_publishing_allowed.Text =
                computers.getServerPublishPrinterEffectivePolicyString(LangID,
                computers.getServerPublishPrinterEffectivePolicy((null != InstallServer) ? InstallServer.IPAddress : string.Empty));

            // Setup publish section
            label_auto_publishing_allowed.Text =
                computers.getServerPublishPrinterEffectivePolicyString(LangID,
                computers.getServerAutoPublishPrinterOnInstallEffectivePolicy((null != InstallServer) ? InstallServer.IPAddress : string.Empty));
        }

        //---------------------------------------------------------
        // *** makePrinterListTable(model, printerIDList, objDeviceDB, objRsProfiles, nDevicesForType)
        //
        // Create datatable for each printer type. This will be the datasouce for the repeater
        // control on the next level, which show the printers of the aforementioned type.
        //
        // @param	model			value of p_model field
        // @param	printerIDList	list of printer IDs being installed
        // @param	objDeviceDB		device table access object
        // @param	objRsProfiles	iprofiles table struct
        // @param	nDevicesForType	returns the # of devices
        //---------------------------------------------------------
        private DataTable makePrinterListTable(string model, string printerIDList, Obrefen.CWW.CWWLib.DeviceDB objDeviceDB, IDataReader objRsProfiles, out int nDevicesForType)
        {
            DataTable objPrinterList = new DataTable(model + "1");
            // There are 16 string columns. printerID is the primary key so rows can be found
            // quickly with Select and Find.
            DataColumn objCol;
            bool warning = false;

            for (int i = 1; i < 17; i++)
            {
                objCol = new DataColumn();
                objCol.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 1: objCol.ColumnName = "printerName"; break;
                    case 2: objCol.ColumnName = "ipAddress"; break;
                    case 3: objCol.ColumnName = "queueName"; break;
                    case 4: objCol.ColumnName = "share"; break;
                    case 5: objCol.ColumnName = "printerID"; break;
                    case 6: objCol.ColumnName = "shareName"; break;
                    case 7: objCol.ColumnName = "systemName"; break;
                    case 8: objCol.ColumnName = "systemLocation"; break;
                    case 9: objCol.ColumnName = "publish"; break;
                    case 10: objCol.ColumnName = "count"; break;
                    case 11: objCol.ColumnName = "errorStar"; break;
                    case 12: objCol.ColumnName = "accounting"; break;
                    case 13: objCol.ColumnName = "queueComment"; break;
                    case 14: objCol.ColumnName = "systemContact"; break;
                    case 15: objCol.ColumnName = "portName"; break;
                    case 16: objCol.ColumnName = "ip_queueNameType"; break;
                }
                objPrinterList.Columns.Add(objCol);
                if (objCol.ColumnName == "printerID")
                {
                    //create a primary key on printerID column since it will be accessed via .Find( and .Select(
                    //later and most likely MANY rows will need to be found from the table
                    objPrinterList.PrimaryKey = new DataColumn[] { objCol };
                }
            }
            // The table name keeps the unknown label, but the device query needs the empty model
            // stored in the database.
            if (model == UNKNOWN_MODEL)
                model = "";

            // Show only devices that we are installing
            //
            nDevicesForType = 0;
            using (IDataReader objRsDevice = objDeviceDB.getDeviceByModelAndPrinterIDList(model, printerIDList))
            {

                while (objRsDevice.Read())
                {
                    nDevicesForType = nDevicesForType + 1;

                    DataRow newRow = objPrinterList.NewRow();
                    //Send model value back to database with same exact spaces - do not HTML encode model
                    newRow["printerName"] = getDBString(objRsDevice, "p_model");
                    newRow["ipAddress"] = getDBString(objRsDevice, "p_ipAddress");
                    newRow["printerID"] = getDBInt32(objRsDevice, "p_printerID");
                    newRow["systemName"] = getDBString(objRsDevice, "p_printerName");
                    newRow["systemLocation"] = getDBString(objRsDevice, "p_location");
                    newRow["systemContact"] = getDBString(objRsDevice, "p_sysContact");
                    newRow["publish"] = "";
                    newRow["count"] = nDevicesForType;
                    newRow["errorStar"] = "";
                    newRow["ip_queueNameType"] = getDBString(objRsProfiles, "ip_queueNameType");

                    string queueName = "";
                    // sysDescr_IP names look like "Model_10_0_0_5". host_domain uses the DNS name
                    // with dots changed to underscores, and falls back to model_IP with an
                    // asterisk when no DNS name is known.
                    if (newRow["ip_queueNameType"].ToString().Equals("sysDescr_IP"))
                    {
                        queueName = getDBString(objRsDevice, "p_model");
                        queueName = queueName + "_" + newRow["ipAddress"].ToString().Replace(".", "_");
                    }
                    else if (newRow["ip_queueNameType"].ToString().Equals("host_domain"))
                    {
                        // in this case, we need to get the printer's iso_SystemName
                        // If not present, use the SysDescr_IP id

                        Obrefen.CWW.CWWLib.Device objDevice = new Obrefen.CWW.CWWLib.Device(GS);
                        int nPrinterID = getDBInt32(objRsDevice, "p_printerID");
                        string iso_systemname = objDevice.getDeviceDNSName(nPrinterID);

                        if ((iso_systemname != null) && (iso_systemname.Length > 0))
                        {
                            queueName = iso_systemname.Replace(".", "_");
                        }
                        else
                        {
                            warning = true;
                            queueName = model + "_" + newRow["ipAddress"].ToString().Replace(".", "_");
                            newRow["errorStar"] = "*";
                        }
                    }

                    // Remove backslashes and forward slashes from the queueName as they are invalid.
                    queueName = queueName.Replace("\\", "-").Replace("/", "-").Replace(",", "-");

                    newRow["queueName"] = queueName;
                    newRow["shareName"] = queueName;
                    newRow["queueComment"] = queueName;
                    newRow["portName"] = "IP_" + newRow["ipAddress"].ToString().Replace(".", "_");


                    if (objRsProfiles.GetBoolean(objRsProfiles.GetOrdinal("ip_enableSharing")))
                    {
                        newRow["share"] = "checked";
                    }
                    else
                    {
                        newRow["share"] = "";
                    }

                    // Accounting is preselected only when the profile enables it and tracking of
                    // all queues is off.
                    if ((objRsProfiles.GetBoolean(objRsProfiles.GetOrdinal("ip_accounting")) == true) && (GS.gs_trackAllQueues == false))
                    {
                        newRow["accounting"] = "checked";
                    }
                    else
                    {
                        newRow["accounting"] = "";
                    }
                    objPrinterList.Rows.Add(newRow);
                }
            }

            if (warning == true)
            {
                tblError.Visible = true;

                slWarnings.Text += genErrorText(LangObject.getString(LangID, "SDE_DNS_NAMES_COULD"), IconType.Warning);
            }
            return objPrinterList;
        }
        //---------------------------------------------------------
        // *** changePrinterListTable(printerListTable, model, printerIDList, objDeviceDB, objRsProfiles, nDevicesForType)
        //
        // Update the existing datatable of a printer type with the current profile settings.
        //
        // @param	printerListTable	printer List Table existing data
        // @param	model			value of p_model field
        // @param	printerIDList	list of printer IDs being installed
        // @param	objDeviceDB		device table access object
        // @param	objRsProfiles	iprofiles table struct
        // @param	nDevicesForType	returns the # of devices
        //---------------------------------------------------------
        private DataTable changePrinterListTable(DataTable printerListTable, string model, string printerIDList, Obrefen.CWW.CWWLib.DeviceDB objDeviceDB, IDataReader objRsProfiles, out int nDevicesForType)
        {
            bool warning = false;

            if (model == UNKNOWN_MODEL)
                model = "";

            nDevicesForType = 0;

            // Show only devices that we are installing
            //
            using (IDataReader objRsDevice = objDeviceDB.getDeviceByModelAndPrinterIDList(model, printerIDList))
            {

                while (objRsDevice.Read())
                {
                    nDevicesForType = nDevicesForType + 1;

                    // Only devices that already have a row are updated. Devices added since the
                    // table was built are counted but get no row.
                    DataRow[] row = printerListTable.Select("printerID = " + getDBInt32(objRsDevice, "p_printerID"));
                    if (row.Length > 0)
                    {
                        DataRow foundRow = row[0];

                        // if the queue name type changed, we need to change the queueName value
                        if (string.Compare(foundRow["ip_queueNameType"].ToString(), getDBString(objRsProfiles, "ip_queueNameType"), true) != 0)
                        {
                            foundRow["ip_queueNameType"] = getDBString(objRsProfiles, "ip_queueNameType");
                            foundRow["errorStar"] = "";

                            string queueName = "";
                            if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_queueNameType")).Equals("sysDescr_IP"))
                            {
                                queueName = getDBString(objRsDevice, "p_model");
                                queueName = queueName + "_" + foundRow["ipAddress"].ToString().Replace(".", "_");
                            }
                            else if (objRsProfiles.GetString(objRsProfiles.GetOrdinal("ip_queueNameType")).Equals("host_domain"))
                            {
                                // in this case, we need to get the printer's iso_SystemName
                                // If not present, use the SysDescr_IP id

                                Obrefen.CWW.CWWLib.Device objDevice = new Obrefen.CWW.CWWLib.Device(GS);
                                int nPrinterID = getDBInt32(objRsDevice, "p_printerID");
                                string iso_systemname = objDevice.getDeviceDNSName(nPrinterID);

                                if ((iso_systemname != null) && (iso_systemname.Length > 0))
                                {
                                    queueName = iso_systemname.Replace(".", "_");
                                }
                                else
                                {
                                    warning = true;
                                    queueName = model + "_" + foundRow["ipAddress"].ToString().Replace(".", "_");
                                    foundRow["errorStar"] = "*";
                                }
                            }

                            // Remove backslashes and forward slashes from the queueName as they are invalid.
                            queueName = queueName.Replace("\\", "-").Replace("/", "-").Replace(",", "-");

                            foundRow["queueName"] = queueName;
                            foundRow["shareName"] = queueName;
                            foundRow["queueComment"] = queueName;
                        }

                        if (objRsProfiles.GetBoolean(objRsProfiles.GetOrdinal("ip_enableSharing")))
                        {
                            foundRow["share"] = "checked";
                        }
                        else
                        {
                            foundRow["share"] = "";
                        }

                        if ((objRsProfiles.GetBoolean(objRsProfiles.GetOrdinal("ip_accounting")) == true) && (GS.gs_trackAllQueues == false))
                        {
                            foundRow["accounting"] = "checked";
                        }
                        else
                        {
                            foundRow["accounting"] = "";
                        }
                    }
                }
            }

            if (warning)
            {
                tblError.Visible = true;

                slWarnings.Text += genErrorText(LangObject.getString(LangID, "SDE_DNS_NAMES_COULD"), IconType.Warning);
            }

            return printerListTable;
        }


        private void saveControlsToPrinterListTables()
        {
            int numPrintTypes = printerTypeRepeater.Items.Count;

            for (int i = 0; i < numPrintTypes; i++)
            {
                Repeater deviceQueueNames = (Repeater)(printerTypeRepeater.Items[i].FindControl("deviceQueueNames"));
                int numDevices = deviceQueueNames.Items.Count;
                for (int j = 0; j < numDevices; j++)
                {
                    string printerIdText = ((System.Web.UI.HtmlControls.HtmlInputHidden)(deviceQueueNames.Items[j].FindControl("printerID"))).Value;

                                    DataRow row = null;
                                    if (null != InstallSettings)
                                        row = InstallSettings.GetPrinterListRowForPrinter(printerIdText);
                                    if (row != null)
                                    {
                                        TextBox nameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("queueNameBox"));
                                        row["queueName"] = nameBox.Text;

                                        System.Web.UI.HtmlControls.HtmlInputCheckBox shareBox = (System.Web.UI.HtmlControls.HtmlInputCheckBox)(deviceQueueNames.Items[j].FindControl("chkShare"));
                                        bool _shareChecked = shareBox.Checked;
                                        // Check boxes are stored as "True" or "False".
                                        // btnFinish_Click reads them back with Boolean.Parse,
                                        // while new rows hold "checked" or "".
                                        row["share"] = _shareChecked.ToString();

                                        TextBox shareNameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("shareNameBox"));
                                        row["shareName"] = shareNameBox.Text;


                                        TextBox portNameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("portNameBox"));
                                        row["portName"] = portNameBox.Text;

                                        TextBox queueCommentBox = (TextBox)(deviceQueueNames.Items[j].FindControl("queueCommentBox"));
                                        row["queueComment"] = queueCommentBox.Text;

                                        nameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("systemLocationBox"));
                                        row["systemLocation"] = nameBox.Text;

                                        nameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("systemNameBox"));
                                        row["systemName"] = nameBox.Text;

                                        nameBox = (TextBox)(deviceQueueNames.Items[j].FindControl("systemContactBox"));
                                        row["systemContact"] = nameBox.Text;

                                        System.Web.UI.HtmlControls.HtmlInputCheckBox accountingBox = (System.Web.UI.HtmlControls.HtmlInputCheckBox)(deviceQueueNames.Items[j].FindControl("chkAccounting"));
                                        bool _accountingChecked = accountingBox.Checked;
                                        row["accounting"] = _accountingChecked.ToString();
                                    }
                }
            }
        }


        //---------------------------------------------------------
        // *** makePrinterTable()
        //
        // Create Printer Table. This will be the datasouce for the repeater
        // control on the current level, which show all printer types to be installed.
        // Including: 
        //		INDEX	printerType
        //		type button
        //		port
        //		print via
        //		queue naming convention
        //		number of devices to be installed of this type
        //---------------------------------------------------------
        private DataTable makePrinterTable()
        {
            DataTable objPrintTable = new DataTable("printerTypeRepeaterTable");
            DataColumn objCol;

            for (int i = 1; i < 11; i++)
            {
                objCol = new DataColumn();
                objCol.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 1: objCol.ColumnName = "printerType"; break;
                    case 2: objCol.ColumnName = "configureButton"; break;
                    case 3: objCol.ColumnName = "port"; break;
                    case 4: objCol.ColumnName = "printVia"; break;
                    case 5: objCol.ColumnName = "queueNaming"; break;
                    case 6: objCol.ColumnName = "manufacturer"; break;
                    case 7: objCol.ColumnName = "numDevices"; break;
                    case 8: objCol.ColumnName = "errorStar"; break;
                    case 9: objCol.ColumnName = "portWarning"; break;
                    case 10: objCol.ColumnName = "modelMapModel"; break;
                }
                objPrintTable.Columns.Add(objCol);
            }
            return objPrintTable;
        }

        private void install3_determineDriverDisplay(OSType osType, out bool boolHaveDisk, out bool boolDriverSigned, out PrintErrorType printErrorType, out bool boolDriverMissing, out string driverName, DriverInfoDB objDriverInfoDB, string strModelMapModel)
        {
            boolHaveDisk = false;
            boolDriverSigned = false;
            boolDriverMissing = false;
            printErrorType = PrintErrorType.Success;

            // The name is HTML-escaped here because it is shown as markup; real driver names
            // replace it when one is found.
            driverName = "&lt;" + LangObject.getString(LangID, "SDE_NONE_CONFIGURED") + "&gt;";
            // This code was written to be run for an print queue that has been specified to install to a 
            // specific OS type.
            //
            using (IDataReader objRdrDriverInfo = objDriverInfoDB.getDriverInfoByModelAndOsType(strModelMapModel, (int)osType))
            {
                if (objRdrDriverInfo.Read())
                {		// A racord for this platform was found

                    string di_install = getDBString(objRdrDriverInfo, "di_install");

                    // "none" means no driver is configured for this OS, so the display keeps the
                    // "none configured" name.
                    if (di_install.Equals("none"))
                    {
                        boolDriverMissing = true;
                        return;
                    }

                    string di_infDriver = getDBString(objRdrDriverInfo, "di_infDriver");
                    string di_driver = getDBString(objRdrDriverInfo, "di_driver");
                    string di_inf = getDBString(objRdrDriverInfo, "di_inf");
                    string di_manufacturer = getDBString(objRdrDriverInfo, "di_manufacturer");

                    if (di_install.Equals("inf"))
                    {
                        if (di_infDriver.Length > 0)
                        {
                            driverName = di_infDriver;
                        }
                    }
                    else
                    {
                        if (di_driver.Length > 0)
                        {
                            driverName = di_driver;
                        }
                    }

                    if (di_install.Equals("inf"))
                    {

                        boolHaveDisk = true;

                        if ((null != InstallSettings) && (true == InstallSettings.LocalOSRequiresSignedDrivers))
                        {
                            if (osType == OSType.Win2k)
                            {
                                // The signing check runs only when the local OS requires signed
                                // drivers. Win2k uses x86, ia64 uses ia64, and every other OS type
                                // is checked as amd64.
                                printErrorType = objInstallPrinterst.IsDriverSigned(di_inf, di_manufacturer, driverName, DriverOSType.x86Platform, out boolDriverSigned);
                            }
                            else if (osType == OSType.Win2k3_ia64)
                            {
                                printErrorType = objInstallPrinterst.IsDriverSigned(di_inf, di_manufacturer, driverName, DriverOSType.ia64Platform, out boolDriverSigned);
                            }
                            else
                            {
                                printErrorType = objInstallPrinterst.IsDriverSigned(di_inf, di_manufacturer, driverName, DriverOSType.amd64Platform, out boolDriverSigned);
                            }
                        }
                    }
                    else if (di_install.Equals("installed"))
                    {
                        string[] installedDrivers;
                        PrintErrorType retVal = objPrintServer.EnumInstalledDrivers((null != InstallServer) ? InstallServer.IPAddress : string.Empty, osType, (null != InstallServer) ? InstallServer.Is64Bit : false, out installedDrivers);
                        bool bDriverAlreadyInstalled = false;

                        // find the driver in the list
                        if (retVal == PrintErrorType.Success)
                        {
                            for (int i = 0; i < installedDrivers.Length; i++)
                            {
                                string driver = installedDrivers[i];
                                if (di_driver.Equals(driver))
                                {
                                    // found the driver in the list
                                    bDriverAlreadyInstalled = true;
                                    driverName = driver;
                                    break;
                                }
                            }
                        }

                        // A driver expected to be "installed" but not found on the server is
                        // changed to "none" in the database. Later lookups then report it as
                        // missing without enumerating again.
                        if (!bDriverAlreadyInstalled)
                        {
                            string di_install_new = "none";

                            // update drv info to new truth
                            objDriverInfoDB.updateDriverInfo(strModelMapModel, (int)osType, di_install_new, di_manufacturer, di_driver, di_inf, di_infDriver);

                            driverName = "&lt;" + LangObject.getString(LangID, "SDE_NONE_CONFIGURED") + "&gt;";

                            boolDriverMissing = true;
                            return;
                        }
                    }
                }
                else
                {
                    // No driver information row for this model and OS also counts as a missing
                    // driver.
                    boolDriverMissing = true;
                }
            }
        }

        private string filterUniquePrinterIDs(string strPrinterIDs)
        {
            StringDictionary uniquePrinterIDs = new StringDictionary();

            // Create a string of unique printer ids.
            foreach (string pid in strPrinterIDs.Split(','))
            {
                // A duplicate ID overwrites the same key, so each ID is kept once.
                // StringDictionary stores keys in lowercase and does not keep their order, so the
                // rebuilt list may come out in a different order.
                uniquePrinterIDs[pid] = pid;
            }

            // recreate the list of printer ids
            System.Text.StringBuilder sbUniquePrinterIDs = new System.Text.StringBuilder();

            foreach (DictionaryEntry printerID in uniquePrinterIDs)
            {
                sbUniquePrinterIDs.AppendFormat("{0},", printerID.Value);
            }

            // trim the last ','
            if (sbUniquePrinterIDs.Length > 0)
                sbUniquePrinterIDs.Remove(sbUniquePrinterIDs.Length - 1, 1);

            return sbUniquePrinterIDs.ToString();
        }
        private void fillPrinterTypeTable(DataTable printerTypeRepeaterTable)
        {
            Obrefen.CWW.CWWLib.DeviceDB objDeviceDB = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);
            Obrefen.CWW.CWWLib.InstallProfiles objInstallProfiles = new Obrefen.CWW.CWWLib.InstallProfiles(GS);
            Obrefen.CWW.CWWLib.InstallProfilesDB objIProfilesDB = new Obrefen.CWW.CWWLib.InstallProfilesDB(GS.Dsn);
            Obrefen.CWW.CWWLib.DriverInfoDB objDriverInfoDB = new Obrefen.CWW.CWWLib.DriverInfoDB(GS.Dsn);
            // The session list uses '+' as its separator. It is rewritten with commas for the
            // ID-list database queries.
            string printerIDList = (Convert.ToString(this.GetFromSession<string>("installPrinterIDList", false)).Replace('+', ','));

            printerIDList = filterUniquePrinterIDs(printerIDList);

            // First create a list of model names needed to lookup drivers
            // (We will avoid duplicates by keeping track of all existing models in an arraylist and looking
            // up duplicates along the way in fillPrinterTypeTable)
            //
            ArrayList modelCache = new ArrayList();
            using (IDataReader deviceTable = objDeviceDB.getDeviceDistinctModelByPrinterIDList(printerIDList))
            {
                string modelMapModel; // This is the model that from ModelMap that is associated with 
                // the printer's distinct SysObjectID in the ModelMap table.
                UnsignedDrivers.Checked = false;

                // for each distinct device model in the device table
                while (deviceTable.Read())
                {
                    string model = getDBString(deviceTable, "p_model");
                    // A device with an empty model is grouped under the localized unknown label.
                    // makePrinterListTable maps that label back to "" when it queries.
                    if (model == "")
                    {
                        model = UNKNOWN_MODEL;
                        modelMapModel = model;
                    }
                    else
                    {
                        modelMapModel = GetModelMapModelForModel(model);
                    }

                    // if mode name is not already in the cache, then lets work with it
                    if (!(modelCache.Contains(model)))
                    {		// make a distinct mode list
                        // add to cache
                        modelCache.Add(model);

                        DataRow newTable = printerTypeRepeaterTable.NewRow();

                        newTable["modelMapModel"] = modelMapModel;

                        newTable["manufacturer"] = getDBString(deviceTable, "m_manufacturerName");

                        string ipAddress = string.Empty;
                        bool is64Bit = false;
                        OSType osType = (OSType)0;
                        if (null != InstallServer)
                        {
                            ipAddress = InstallServer.IPAddress;
                            is64Bit = InstallServer.Is64Bit;
                            osType = InstallServer.OSType;
                        }
                        using (IDataReader profilesTable = objInstallProfiles.getInstallProfilesBySysDescr(modelMapModel, Convert.ToString(newTable["manufacturer"]), ipAddress, osType, is64Bit))
                        {
                            newTable["printerType"] = model;
                            newTable["errorStar"] = "";

                            //----------------------
                            // printer type table port field
                            //--
                            if ((osType == OSType.Win2k3_ia64) && (!getDBString(profilesTable, "ip_port").Equals("LPR")))
                            {
                                if (getDBString(profilesTable, "ip_lprQueueName").Length == 0)
                                {
                                    newTable["port"] = "LPR (lp)";
                                }
                                else
                                {
                                    newTable["port"] = "LPR (" + getDBString(profilesTable, "ip_lprQueueName") + ")";
                                }
                            }
                            else
                            {
                                newTable["port"] = profilesTable.GetString(profilesTable.GetOrdinal("ip_port"));
                                if (profilesTable.GetString(profilesTable.GetOrdinal("ip_port")).Equals("LPR"))
                                {
                                    newTable["port"] = newTable["port"].ToString()
                                        + " (" + profilesTable.GetString(profilesTable.GetOrdinal("ip_lprQueueName")) + ")";
                                }
                            }
                            //----------------------
                            // printer type table Print via field
                            //--
                            if (getDBString(profilesTable, "ip_printVia").Equals("ip"))
                            {
                                newTable["printVia"] = LangObject.getString(LangID, "SDE_PRINTERS_IP_ADDRESS");
                            }
                            else
                            {
                                newTable["printVia"] = LangObject.getString(LangID, "SDE_PRINTERS_DNS_NAME");
                            }

                            //----------------------
                            // printer type table queue naming convention field
                            //--
                            getDBString(profilesTable, "ip_lprQueueName");
                            if (getDBString(profilesTable, "ip_queueNameType").Equals("sysDescr_IP"))
                            {
                                newTable["queueNaming"] = getDBString(profilesTable, "ip_description").Replace("\\", "-").Replace("/", "-").Replace(",", "-");
                                newTable["queueNaming"] = newTable["queueNaming"] + "_&lt;IP&gt;";
                            }
                            else if (getDBString(profilesTable, "ip_queueNameType").Equals("host_domain"))
                            {
                                newTable["queueNaming"] = "&lt;" + LangObject.getString(LangID, "SDE_HOST") + "&gt;_&lt;" + LangObject.getString(LangID, "SDE_DOMAIN") + "&gt;";
                            }
                            else
                            {
                                newTable["queueNaming"] = LangObject.getString(LangID, "SDE_NO_AUTOMATIC_NAMING");
                            }

                            //----------------------
                            // printer type table driver info
                            //--
                            // Create a DriverBuckets object, which represents an OS and its corresponding driver(s)
                            // based on the options the user has selected.

                            DriverBuckets driverBuckets = null;
                            if (null != DriverOptions)
                                driverBuckets = DriverOptions[model];
                            if (driverBuckets == null && null != DriverOptions)
                            {
                                // No buckets are known yet for this model, so create them 
                                // based on the defaults in optionSettings.xml
                                driverBuckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
                            }

                            if (driverBuckets != null)
                            {
                                foreach (DriverBucket driverBucket in driverBuckets)
                                {
                                    // Only the first OS type of each bucket is used to look up its
                                    // driver.
                                    OSType bucketOSTypes = driverBucket.OSTypes[0];
                                    // We need to get WHICH driver(s) will be used for a given OS

                                    bool boolHaveDisk, boolDriverSigned, boolDriverMissing;
                                    string driverName;
                                    PrintErrorType printErrorType;
                                    install3_determineDriverDisplay(bucketOSTypes, out boolHaveDisk, out boolDriverSigned, out printErrorType, out boolDriverMissing, out driverName, objDriverInfoDB, modelMapModel);

                                    driverBucket.DriverName = driverName;
                                    driverBucket.DriverMissing = boolDriverMissing;

                                    OSType installServerOSType = 0;
                                    if (null != InstallServer)
                                        installServerOSType = InstallServer.OSType;
                                    // A missing driver flags the model only when the bucket
                                    // applies to the target server's OS. IsNeededDriverMissing
                                    // repeats the same test when Finish is clicked.
                                    if (boolDriverMissing && driverBucket.supportsOS(installServerOSType))
                                        newTable["errorStar"] = "*";

                                    if ((null != InstallSettings) && InstallSettings.LocalOSRequiresSignedDrivers && boolHaveDisk && !boolDriverSigned)
                                    {
                                        driverBucket.WarningImage = "warning";
                                        driverBucket.WarningText = LangObject.getString(LangID, "SDE_PRINTER_DRIVER_NOT");

                                        // A missing driver information file adds no extra error
                                        // text. Other failures append the printer error string.
                                        if (printErrorType != PrintErrorType.Success && printErrorType != PrintErrorType.DIFNotFound)
                                            driverBucket.WarningText += " " + errorCode.getErrorString(1, (long)printErrorType, (int)printErrorType, LangObject, LangID);
                                    }
                                    else
                                    {
                                        driverBucket.WarningImage = "pixel_t";
                                        driverBucket.WarningText = "";
                                    }

                                    // This flag is set for any unsigned disk driver, whatever the
                                    // policy. btnFinish_Click blocks installation only when a
                                    // signing policy applies.
                                    if (boolHaveDisk && !boolDriverSigned)
                                        UnsignedDrivers.Checked = true;
                                }
                            }

                            // create the printerListTable, save it, and run through the current printers loading it into the first level repeated

                            int nPrinterCountOfType = 0;
                            if (null != InstallSettings)
                            {
                                // Printer list tables are named model + "1". An existing table is
                                // updated in place so the user's earlier edits are kept; otherwise
                                // a new table is built.
                                if (InstallSettings.PrinterListDataSet.Tables[model + "1"] != null)
                                {
                                    changePrinterListTable(InstallSettings.PrinterListDataSet.Tables[model + "1"],
                                        model,
                                        printerIDList,
                                        objDeviceDB,
                                        profilesTable,
                                        out nPrinterCountOfType);
                                }
                                else
                                {
                                    InstallSettings.PrinterListDataSet.Tables.Add(makePrinterListTable(model,
                                        printerIDList,
                                        objDeviceDB,
                                        profilesTable,
                                        out nPrinterCountOfType));
                                }
                            }

                            newTable["numDevices"] = nPrinterCountOfType;
                        }
                        printerTypeRepeaterTable.Rows.Add(newTable);
                    }
                }
            }
        }
        //---------------------------------------------------------
        // *** CreatePrinterTypeRepeaterTable ()
        //
        //     Create Printer Type Repeater Table
        //
        //---------------------------------------------------------
        private void CreatePrinterTypeRepeaterTable()
        {
            // make printer table and store it in the install settings
            if (null != InstallSettings)
            {
                InstallSettings.PrinterTypeRepeaterTable = makePrinterTable();

                fillPrinterTypeTable(InstallSettings.PrinterTypeRepeaterTable);
            }
        }

        /*
        * This method will map a given model to the appropriate ModelMapModel,
        * adding model map entries for the model's sysObjectIDs that have none.
        */
        private string GetModelMapModelForModel(string model)
        {

            string modelMapModel = model;

            Obrefen.CWW.CWWLib.ModelMapDB objModelMapDB = new Obrefen.CWW.CWWLib.ModelMapDB(GS.Dsn);
            Obrefen.CWW.CWWLib.DeviceDB objDeviceDB = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);

            // determine the sysObjectIds by making a distinct query of the device table.
            // A given p_model should map to a single sysObjectID (even though it is NOT really distinct in this manner 
            // mutiple sysObjectIDs still exist).
            ArrayList sysObjectIDs = new ArrayList();
            using (IDataReader deviceTable = objDeviceDB.getDeviceDistinctSysObjectIDByModel(model))
            {
                while (deviceTable.Read())
                {
                    string sysObjectID = getDBStringEmpty(deviceTable, "p_sysObjectID");
                    if (sysObjectID.Length != 0)
                        sysObjectIDs.Add(sysObjectID);
                }
            }

            // Each sysObjectID is checked in turn. The last one that has a mapping decides the
            // returned model.
            for (int index = 0; index < sysObjectIDs.Count; index++)
            {
                if (objModelMapDB.existsBySysObjectID((string)sysObjectIDs[index]))
                {
                    modelMapModel = objModelMapDB.getModelBySysObjectID((string)sysObjectIDs[index]);
                }
                else
                {
                    // It is possible that multiple duplicate sysObjects exist where p_model is the same,
                    // but no coresponding model maps exist for any of them.  Therefore, we should
                    // create new model maps for each of these duplicate sysObjects.
                    //
                    if (sysObjectIDs.Count > 1)
                    {
                        for (int j = 0; j < sysObjectIDs.Count; j++)
                        {
                            // An unmapped sysObjectID copies the mapping of a sibling that has
                            // one. If it reaches the last sibling without finding one, it maps to
                            // the plain model instead.
                            if ((string)sysObjectIDs[j] != (string)sysObjectIDs[index] && objModelMapDB.existsBySysObjectID((string)sysObjectIDs[j]))
                            {

                                modelMapModel = objModelMapDB.getModelBySysObjectID((string)sysObjectIDs[j]);
                                objModelMapDB.insert((string)sysObjectIDs[index], modelMapModel);
                                break;
                            }
                            else if (j == sysObjectIDs.Count - 1)
                            {
                                objModelMapDB.insert((string)sysObjectIDs[index], model);
                            }
                        }
                    }
                    else
                    {
                        objModelMapDB.insert((string)sysObjectIDs[index], model);
                    }
                }
            }

            return modelMapModel;
        }

        private void PingPrintersPorts()
        {
            int nTimeOut = 1500;  // milliseconds
            // The ID list is split on '+' here, while fillPrinterTypeTable turns '+' into ','
            // first. With 3 IDs the 1500 ms budget becomes a 500 ms timeout for each ping. The
            // split always yields at least one part, so the divisor is never zero.
            int numPrintersToPing = (Convert.ToString(this.GetFromSession<string>("installPrinterIDList", false))).Split('+').Length;
            int pingTimeOut = nTimeOut / numPrintersToPing;
            bool boolPingFailed = false;

            int port;
            Obrefen.DotNetServiced.Ping objPing = new Obrefen.DotNetServiced.Ping();

            if (null != InstallSettings)
            {
                for (int i = 0; i < InstallSettings.PrinterTypeRepeaterTable.Rows.Count; i++)
                {
                    DataRow printerType = InstallSettings.PrinterTypeRepeaterTable.Rows[i];

                    if (printerType["port"].ToString().StartsWith("LPR"))
                    {
                        port = 515;
                    }
                    else
                    {
                        // Any port value that does not start with "LPR" must be a number here. A
                        // non-numeric port string makes Convert.ToInt32 throw.
                        port = Convert.ToInt32(printerType["port"].ToString());
                    }

                    // Tables in PrinterListDataSet are matched to printer type rows by position.
                    // Both collections are filled in the same per-model order by
                    // fillPrinterTypeTable, and this pairing relies on that order.
                    DataTable per = InstallSettings.PrinterListDataSet.Tables[i];

                    for (int j = 0; j < per.Rows.Count; j++)
                    {
                        // test this device's port, a host must be online to a response
                        int nRet = objPing.pingPort(per.Rows[j]["ipAddress"].ToString(), pingTimeOut, port);
                        // 3600 is the only return value taken as success. Any other value marks
                        // the whole printer type with a port warning, and the loop stops after the
                        // first failing device of that type.
                        if (nRet != 3600)
                        {
                            boolPingFailed = true;
                            printerType["portWarning"] = "*";
                            break;
                        }
                    }
                }
            }
            if (true == boolPingFailed)
            {
                tblError.Visible = true;
                slWarnings.Text += genErrorText(LangObject.getString(LangID, "SDE_ONE_MORE_PRINTERS1"), IconType.Warning);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Setup_PageTitle();

                if (isValidQueryString())
                {
                    Server.ScriptTimeout = 355;
                    // UNKNOWN_MODEL is static, so this assignment applies to every later request.
                    // Pages already holding table names built from the old value will no longer
                    // match it.
                    UNKNOWN_MODEL = LangObject.getString(LangID, "SDE_UNKNOWN");

                    getXrxcInstallPrinter3Class();

                    // Settings, server and driver options are created only when the session has no
                    // installSettings yet. Returning from the configure page therefore reuses the
                    // edited tables and driver buckets.
                    if (Session["installSettings"] == null)
                    {
                        InstallSettings = new Obrefen.CWW.CWWLib.InstallSettings();
                        int _tempInstallServerID;
                        // InstallServer stays null when the server ID fails validation. The later
                        // steps all guard against a null InstallServer and fall back to empty
                        // values or OS type 0.
                        if (SecurityCommon.ValidateRequestData(out _tempInstallServerID, Request.QueryString["selInstallServerID"].ToString()))
                        {
                            InstallServer = new InstallServer(_tempInstallServerID, GS, LangObject, LangID);
                        }

                        DriverOptions = new DriverOptions();
                    }

                    CheckSpoolerRunning();

                    // The repeater table must be built before binding. It also fills DriverOptions
                    // buckets and UnsignedDrivers, and the later steps read both.
                    CreatePrinterTypeRepeaterTable();

                    Setup_Policy();
					
                    if (null != InstallSettings)
                        printerTypeRepeater.DataSource = InstallSettings.PrinterTypeRepeaterTable;
                    printerTypeRepeater.DataBind();

                    // This runs after DataBind so the repeater already exists. portWarning is
                    // written to the settings table, so it shows only on the next bind below.
                    PingPrintersPorts();

                    // Do this last as it might change the values that were initialized earlier (say the
                    // drivers are later determined to be unsigned).
                    Page.DataBind();


                    for (int i = 0; i < printerTypeRepeater.Items.Count; i++)
                    {
                        Repeater deviceQueueNames = printerTypeRepeater.Items[i].FindControl("deviceQueueNames") as Repeater;
                        if (deviceQueueNames != null)
                        {
                            // Accounting rows are shown or hidden only on the first load. On
                            // postback the view state keeps the visibility.
                            if (CWWPro)
                            {
                                for (int j = 0; j < deviceQueueNames.Items.Count; j++)
                                {
                                    ((TableRow)(deviceQueueNames.Items[j].FindControl("trAccounting"))).Visible = true;
                                }
                            }
                            else
                            {
                                for (int j = 0; j < deviceQueueNames.Items.Count; j++)
                                {
                                    ((TableRow)(deviceQueueNames.Items[j].FindControl("trAccounting"))).Visible = false;
                                }
                            }
                        }
                    }

                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_INSTALLED_QUEUES", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                }
                else
                {
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
                }
            }
        }

        private void CheckSpoolerRunning()
        {
            if (false == CheckSpoolerRunning(""))
            {
                validLocalSpooler.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PRINTER_SPOOLER_SERVICE"), IconType.Error);
                validLocalSpooler.IsValid = false;
                finishButton.Enabled = false;
            }

            string ipAddress = (null != InstallServer) ? InstallServer.IPAddress : string.Empty;
            if (false == CheckSpoolerRunning(ipAddress))
            {
                validRemoteSpooler.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PRINTER_SPOOLER_SERVICE1"), IconType.Error);
                validRemoteSpooler.IsValid = false;
                finishButton.Enabled = false;
            }
        }

        private bool CheckSpoolerRunning(string ipAddress)
        {
            bool isRunning = false;
            bool isConnected = false;
            CWWServices cwwSvcs = new CWWServices();

            try
            {
                // An empty address becomes null so that connect targets the local machine.
                if (string.IsNullOrEmpty(ipAddress))
                    ipAddress = null;

                if (null != cwwSvcs)
                {
                    isConnected = cwwSvcs.connect(ipAddress, "Spooler");
                    if (true == isConnected)
                    {
                        // A status value of 4 is treated as running. A failed connect or any other
                        // status counts as not running.
                        if (4 == cwwSvcs.getStatus()) // 4 == RUNNING
                            isRunning = true;
                    }
                }
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logWarning("CheckSpoolerRunning returned ex=" + e.ToString());
            }
            finally
            {
                if (true == isConnected)
                {
                    cwwSvcs.close();
                }
            }

            return isRunning;
        }

        private void getXrxcInstallPrinter3Class()
        {
            objInstallPrinterst = new Obrefen.DotNetLib.Print.InstallPrinter3();
            objPrintServer = new Obrefen.DotNetLib.Print.PrintServer();
            objPrintQueue = new Obrefen.DotNetLib.Print.PrintQueue();
        }
        #region Web Form Designer generated code
        protected void Page_Init(object sender, EventArgs e)
        {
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
