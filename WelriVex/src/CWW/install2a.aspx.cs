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
	public class install2a : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected HtmlInputHidden HiddenMacAddrList;
		protected System.Web.UI.WebControls.Table tblAddServer;
		protected StyledLabel label_notice;
		protected StyledButton cancelButton2;
		protected System.Web.UI.WebControls.Table tblSelectServer;
		protected StyledLabel pageInfo;
		protected BoundBox boxMain;
		protected System.Web.UI.WebControls.DropDownList selInstallServerID;
		protected System.Web.UI.WebControls.CustomValidator serverError;
		protected StyledButton continueButton;
		protected StyledButton cancelButton;
        private static String defaultServerID = "101";

		public install2a()
		{
			Page.Init += new EventHandler(Page_Init);
		}
		
		/// <summary>
		/// Returns whether the server answers a single ICMP ping using a timeout of 200.
		/// </summary>
		private bool isPingableServer(string ipAddress)
		{
            Obrefen.CWW.CWWLib.ICMPPing pinger = new Obrefen.CWW.CWWLib.ICMPPing();
            if (pinger.Send(ipAddress, 200))
            {
                return true;
            }
            return false;
		}

        #region code behind event handlers
        /// <summary>
        /// Checks the chosen server and then redirects to install3. The IP address is taken from
        /// the list text, which Setup_ServerList builds as "Name (address)".
        /// </summary>
        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            string serveritem = selInstallServerID.SelectedItem.Text.ToString();
            int begin = serveritem.IndexOf("(") + 1;
            int end = serveritem.IndexOf(")");
            string ipAddress = "";
            // The item value is the server's database ID and must parse as an Int32.
            int serverId = Int32.Parse(selInstallServerID.SelectedItem.Value);

            if (end > begin)
            {
                ipAddress = serveritem.Substring(begin, end - begin).Trim();
            }

            Obrefen.DotNetLib.Print.PrintErrorType driverSigningPolicyStatus = Obrefen.DotNetLib.Print.PrintErrorType.ERROR_NONE;

            if (ipAddress.Length > 0 && isPingableServer(ipAddress))
            {
                Computers serverInfo = new Computers(GS, serverId);
                // The returned value is compared with the signing policy enum. The out status
                // explains why the policy could not be read.
                int serverVersion = (int)serverInfo.getServerDriverSigningPolicy(ipAddress, out driverSigningPolicyStatus);
		
                if (serverVersion == (int)Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN)
                {
                    string err;
                    // Access denied gets its own fixed message. Any other status is mapped to a
                    // localized string, with "SDE_UNKNOWN_ERROR" as the fallback.
                    if (driverSigningPolicyStatus == Obrefen.DotNetLib.Print.PrintErrorType.ERROR_ACCESS_DENIED)
                    {
                        err = string.Format("{0} {1}", LangObject.getString(LangID, "SDE_UNABLE_DETERMINE_PRINTER"),
                            LangObject.getString(LangID, "SDE_ACCESS_DENIED"));
                    }
                    else
                    {
                        err = string.Format("{0} {1}", LangObject.getString(LangID, "SDE_UNABLE_DETERMINE_PRINTER"),
                            LangObject.getString(LangID, Common.getStringEnumFromErrorCode((int)driverSigningPolicyStatus, "SDE_UNKNOWN_ERROR")));
                    }

                    serverError.ErrorMessage = genErrorText(err, IconType.DontCare);
                    serverError.IsValid = false;
                    return;
                }

                // The server must have a known OS type before the wizard continues.
                if (serverInfo.ComputerOSType == (int)Obrefen.DotNetLib.Print.OSType.Unknown)
                {
                    serverError.ErrorMessage = genErrorText(getString("SDE_UNABLE_DETERMINE_PRINTER1"),
                        IconType.DontCare);
                    serverError.IsValid = false;

                    return;
                }

                // The current query string is kept, and a trailing "&" is added so that
                // selInstallServerID can be appended below.
                string url = Page.ResolveUrl("~/Wizards/InstallPrinters/install3.aspx?" + Request.QueryString.ToString()) + "&";


                // For some reason when you get here from the Install Group on Server page... the query string has an & in it...  
                // WHICH should cause failure...  I fixed it by rebuilding the query string here.   I have no clue how it was working 
                // before or why the &s weren't causing failures...

                if (Request.QueryString["serverId"] != null || Request.QueryString["directoryID"] != null || Request.QueryString["ComputerID"] != null)
                {
                    // When any of these keys is present, the URL is rebuilt from scratch. Each
                    // value is URL-encoded, and each pair is followed by "&".
                    url = Page.ResolveUrl("~/Wizards/InstallPrinters/install3.aspx?");

                    string[] keyArray = Request.QueryString.AllKeys;
                    foreach (string key in keyArray)
                    {
                        url += key + "=" + Server.UrlEncode(Request.QueryString[key]) + "&";
                    }
                }

                url += "selInstallServerID=" + selInstallServerID.SelectedItem.Value.ToString();
                // Install settings are cleared so the next step starts without values left over
                // from an earlier run.
                Session["installSettings"] = null;
                Response.Redirect(url);
            }
            else
            {
                serverError.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_SERVER1"),
                    IconType.DontCare);
                serverError.IsValid = false;
            }
        }

        /// <summary>
        /// Returns to installDoneCancelUrl from the query string. If that URL fails validation, an
        /// empty string is resolved instead.
        /// </summary>
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            string url = string.Empty;
            if (SecurityCommon.ValidateRequestData(Request.QueryString["installDoneCancelUrl"], SecurityCommon.ObjectDataType.RelativeUrl))
            {
                url = Request.QueryString["installDoneCancelUrl"];
            }
            Response.Redirect(Page.ResolveUrl(url));
        }
        #endregion

        #region miscellaneous methods
        /// <summary>
        /// Fills the server drop-down and returns false when no servers exist, so the page can show
        /// the add-server notice instead.
        /// </summary>
        private bool Setup_ServerList()
        {
            ComputersDB computersDB = new ComputersDB(GS.Dsn);
            string ipAddress = "", serverText="", sValue="";
            using (IDataReader drServer = computersDB.getAllServerNamesOrdered())
            {

                while (drServer.Read())
                {
                    ipAddress = getDBString(drServer, "c_IPAddress");
                    sValue = getDBInt32(drServer, "c_ComputersID").ToString();                    
                    serverText = getDBString(drServer, "c_Name");
                    // The address is shown in parentheses because btnContinue_Click parses it back
                    // out of this text.
                    if (getDBString(drServer, "c_IPAddress").Length != 0)
                    {
                        serverText = serverText + " (" + ipAddress + ")";
                    }
                    // The default server is moved to the top, but only if other items already
                    // exist. If it comes first, it is simply added at index 0.
                    if (sValue.Equals(defaultServerID) && selInstallServerID.Items.Count > 0)
                    {
                        //insert default server to index 0
                        selInstallServerID.Items.Insert(0, new ListItem(serverText, sValue));
                    }
                    else
                    {
                        selInstallServerID.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(serverText), SanitizerCenter.GetSafeHtmlFragment(sValue)));
                    }
                }
            }

            if (selInstallServerID.Items.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns empty strings when printerID is 0 or when no row matches.
        /// </summary>
        private void getDeviceProperty(int printerID, out string model, out string ipAddress)
        {
            model = "";
            ipAddress = "";

            if (printerID != 0)
            {
                DeviceDB deviceDB = new DeviceDB(GS.Dsn);

                using (IDataReader drDevice = deviceDB.getDeviceByPrinterID(printerID))
                {
                    if (drDevice.Read())
                    {
                        model = getDBString(drDevice, "p_model");
                        ipAddress = drDevice.GetString(drDevice.GetOrdinal("p_ipAddress"));
                    }
                }
            }
        }


        private void Setup_PageTitle()
        {
            string installDoneCancelUrl = Request.QueryString["installDoneCancelUrl"];
            string installOriginalReference = Request.QueryString["installOriginalReference"];
            // The page title depends on where the wizard was started. An unlisted reference leaves
            // the title unchanged.
            switch (installOriginalReference)
            {
                case "displayDevice":
                    // The session value is parsed as a single Int32 here, so this path expects
                    // exactly one printer ID with no "+".
                    string printerID = Convert.ToString(this.GetFromSession<string>("installPrinterIDList", false));
                    string model;
                    string ipAddress;

                    getDeviceProperty(Int32.Parse(printerID), out model, out ipAddress);

                    string title = LangObject.getString(LangID,"SDE_INSTALL_PRINTER");
                    if (model.Length != 0)
                    {
                        title += " " + Server.HtmlEncode(model);
                    }
                    else
                    {
                        title += " " + Server.HtmlEncode(ipAddress);
                    }
					
                    MasterPage.Title = title;
                    // When installing a single device, the server selection table is hidden.
                    tblSelectServer.Visible = false;
                    break;

                case "displayGroup":
                    MasterPage.Title = LangObject.getString(LangID,"SDE_INSTALL_GROUP") + " " + Server.HtmlEncode(CompleteGroupName);
                    break;

                case "displayServer":
                    MasterPage.Title = LangObject.getString(LangID,"SDE_INSTALL_PRINTERS");
                    break;

                case "displayComputer":
                    MasterPage.Title = LangObject.getString(LangID,"SDE_INSTALL_PRINTERS"); 
                    break;

                case "displayDirectory":
                    MasterPage.Title = LangObject.getString(LangID,"SDE_INSTALL_PRINTERS");
                    break;

                case "wizards":
                    MasterPage.Title = LangObject.getString(LangID,"SDE_INSTALL_GROUP") + " " + Server.HtmlEncode(CompleteGroupName) + " " + LangObject.getString(LangID,"SDE_STEP_3_OF"); 
                    break;
            }
        }

        /// <summary>
        /// All three keys must be present. The missing key is logged together with the full query
        /// string.
        /// </summary>
        private bool isValidQueryString()
        {
            if (Request.QueryString["installDoneCancelUrl"] == null)
            {
                ErrorLog.getInstance().logInfo("install2a.aspx:\nRequest.QueryString[\"installDoneCancelUrl\"] == null\nRequest.QueryString = " + Request.QueryString.ToString());
                return false;
            }
            if (Request.QueryString["installOriginalReference"] == null)
            {
                ErrorLog.getInstance().logInfo("install2a.aspx:\nRequest.QueryString[\"installOriginalReference\"] == null\nRequest.QueryString = " + Request.QueryString.ToString());
                return false;
            }
            if (Request.QueryString["reference"] == null)
            {
                ErrorLog.getInstance().logInfo("install2a.aspx:\nRequest.QueryString[\"reference\"] == null\nRequest.QueryString = " + Request.QueryString.ToString());
                return false;
            }
            return true;
        }
        #endregion

        #region Methods from Template
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A request without the required keys goes to home.aspx and never builds the
                // server list.
                if (isValidQueryString())
                {
                    Setup_PageTitle();

                    // Exactly one of the two tables is visible, depending on whether any server
                    // exists.
                    if (Setup_ServerList())
                    {
                        tblSelectServer.Visible = true;
                        tblAddServer.Visible = false;
                    }
                    else
                    {
                        tblAddServer.Visible = true;
                        label_notice.Text = genErrorText(LangObject.getString(LangID, "SDE_CURRENTLY_NO_SERVERS1"), IconType.Information);
                        tblSelectServer.Visible = false;
                    }
                }
                else
                {
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
                }
            }

            // this call is required for the sever list to be data bound
            Page.DataBind();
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
