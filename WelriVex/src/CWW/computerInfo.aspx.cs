using System;
using System.Data;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
	/// <summary>
	/// Display a computer's properties.
	/// </summary>	
	/// 
	public class computerInfo : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected System.Web.UI.WebControls.Table tblActionBox;
		protected uc_actions_generic uc_actions_generic1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxBasicProperties;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected System.Web.UI.WebControls.Image imageIcon;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelBasicStatus;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelBasicStatusDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelBasicStatusAttempt;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDomainCurrent;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDomainPrevious;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelNameWindows;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelNameDNS;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelNameAD;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelNameDistinguished;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelNetworkIPAddress;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelNetworkMACAddress;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelOSTypeName;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelOSVersion;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDiscoveryDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDiscoveryMethod;
		protected uc_agentProperties AgentPropertiesCtrl;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDetailedProperties;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedStatusDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedStatusAttempt;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSTypeName;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSVersion;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSBuildNumber;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSComment;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSManufacturer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSSerialNumber;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSServicePackLevel;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSOwner;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedOSTimeZone;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedCPUProcessors;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedCPUType;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedCPUSpeed;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedCPULoad;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedDeviceSerialNumber;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedDeviceManufacturer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedDeviceModel;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedDeviceChassisType;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedDeviceBIOS;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedRAMTotal;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedRAMFree;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedHDTotal;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedHDFree;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDetailedSpoolerHDFree;
		protected System.Web.UI.WebControls.Table tableComputerError;
		protected System.Web.UI.WebControls.TableRow tableComputerError3;
		protected System.Web.UI.WebControls.TableRow tableComputerError4;
		protected string m_strDisplayOption = "";

		public computerInfo()
		{
			Page.Init += new System.EventHandler(Page_Init);
		}

		//--------------------------------------------------------------------------------
		// Back button
		// 1) goes back to called page if called from another page
		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			String returnURL = Request.QueryString["returnURL"];
			// An empty or off-site returnURL falls back to the home page, so Back never leaves the
			// site.
			if(returnURL == null || returnURL.Length == 0 || !IsLocalReturnUrl(returnURL))
			{
				returnURL = Page.ResolveUrl("~/home.aspx");
			}
			Response.Redirect(returnURL);
		}

		/// <summary>
		/// Accepts only a URL that stays on this site: a relative path, or an absolute http or
		/// https URL whose host matches this request's host.
		/// </summary>
		private bool IsLocalReturnUrl(string url)
		{
			string trimmedUrl = url.Trim();
			// A leading "//" or "\\" (or a mix of the two) is a scheme-relative reference that
			// browsers resolve to another host, so it is refused before the relative-URI check
			// below would accept it.
			if(trimmedUrl.Length > 1 && (trimmedUrl[0] == '/' || trimmedUrl[0] == '\\') && (trimmedUrl[1] == '/' || trimmedUrl[1] == '\\'))
			{
				return false;
			}
			Uri uri;
			if(Uri.TryCreate(trimmedUrl, UriKind.Absolute, out uri))
			{
				return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
					&& string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
			}
			// Anything that is not absolute and parses as a relative URI, such as
			// "displayComputers.aspx?x=1", counts as local.
			return Uri.TryCreate(trimmedUrl, UriKind.Relative, out uri);
		}

		//---------------------------------------------------
		// XAM - GUIDString
		//---------------------------------------------------
		private void XAMCheck()
		{	
			// A Guid in the query string means the computer is addressed by GUID; it is resolved
			// to its ComputerID and the request is sent back to this page with that ID.
			String guidString = Request.QueryString["Guid"];
			if(guidString != null && guidString.Length != 0)
			{
				String strParam = "computerInfo.aspx?ComputerID=";
				// Target used when the GUID cannot be resolved: ComputerID -1 with the default
				// printers tab and group 0.
				String strParamDefault = "-1&Tab=printers&ComputersGroupID=0&returnURL=displayComputers.aspx%3fComputersGroupID%3d0";
				string strLoc = "";

				ComputersDB computersDB = new ComputersDB(GS.Dsn);
				using(IDataReader dReader = computersDB.getComputerByGUID(guidString))
				{
					if(dReader == null)
					{
						strLoc = strParam + strParamDefault;
						// In ASP.NET Web Forms, Response.Redirect(url) ends the response by
						// throwing, so the Read below does not run when the reader is null.
						Response.Redirect(strLoc);
					}
					if(dReader.Read())
					{
						Int32 computersID = getDBInt32(dReader, "c_ComputersID");
						bool blManaged = getDBBit(dReader, "c_Managed");
						string id = computersID.ToString();
						// Managed computers also carry serverID and return to their server page;
						// the URL-encoding keeps the nested "?" and "=" inside the returnURL
						// value.
						if(blManaged)
						{
							id = id + "&serverID=" 
								          + computersID.ToString() + "&returnURL=" 
								          + Server.UrlEncode("serverInfo.aspx?serverID=" + computersID.ToString());
						}
						else
						{
							id = id + "&Tab=printers&ComputersGroupID=0&returnURL=displayComputers.aspx%3fComputersGroupID%3d0";
						}
						strLoc = strParam + id;
						Response.Redirect(strLoc);
						return;
					}
					// No row for the GUID: the request goes to the default target.
					strLoc = strParam + strParamDefault;
					Response.Redirect(strLoc);
				}
			}
		}
		
		/// <summary>
		/// Decides between "computer" and "queue" display from which of the server and computer
		/// identities are complete, then fills the page or shows the error table.
		/// </summary>
		private void Setup_Page()
		{
			bool blError = false;
			MasterPage.Title = LangObject.getString(LangID, "SDE_SELECT_REFRESH_DATA");
            
			// A side counts as valid only when both its ID and its name are non-empty.
			bool blValidServer = ServerID != null && ServerID.Length != 0 && ServerName != null && ServerName.Length != 0;
			bool blValidComputer = ComputerID != null && ComputerID.Length != 0 && ComputerName != null && ComputerName.Length != 0;

			if(!blValidServer && !blValidComputer)
			{
				// With neither side valid, a request for serverinfo.aspx still shows the error,
				// but in queue mode and with two of the error rows hidden.
				if(Request.Url.ToString().ToLower().IndexOf("serverinfo.aspx") >= 0)
				{
					m_strDisplayOption = "queue";
					blError = true;
					tableComputerError3.Visible = false;
					tableComputerError4.Visible = false;
				}
				else
				{
					m_strDisplayOption = "computer";
					blError = true;
				}
			}
			else if(!blValidServer && blValidComputer)
			{
				m_strDisplayOption = "computer";
			}
			else if(blValidServer && !blValidComputer)
			{
				// A server without a computer has nothing to show here, so the request goes to the
				// home page.
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
			}
			else if(blValidServer && blValidComputer)
			{
				m_strDisplayOption = "queue";
			}

			//---------------------------------------------------
			if(!blError)
			{
				ComputersDB computersDB = new ComputersDB(GS.Dsn);
				// ComputerID is non-empty here because blError is only false when the computer
				// side is valid; Convert.ToInt32 still throws if it is not numeric.
				using(IDataReader dReader = computersDB.getComputerByID(Convert.ToInt32(ComputerID)))
				{
					if(dReader == null)
					{
						blError = true;
					}
					else if(dReader.Read())
					{
						SetupPageWithData(dReader);
						// With an unknown computer name the action box and detailed box are
						// hidden, since neither applies.
						if(CWWLib.Common.getDBBit(dReader, "c_computerNameUnknown") == true)
						{
							uc_actions_generic1.Visible = false;
							boxDetailedProperties.Visible = false;
						}
						// The agent properties are loaded only for CWWPro; otherwise the control
						// is hidden.
						if(CWWPro)
						{
							AgentPropertiesCtrl.InitializeControl(Int32.Parse(ComputerID));
						}
						else
						{
							AgentPropertiesCtrl.HideControl(true);
						}
					}
					else
					{
						blError = true;
					}
				}
			}
			// Any failure above hides all property boxes and the actions and shows only the error
			// table.
			if(blError)
			{
				uc_actions_generic1.Visible = false;
				boxBasicProperties.Visible = false;
				boxDetailedProperties.Visible = false;
				tableComputerError.Visible = true;
			}
		}


		/// <summary>
		/// Fills every label from the current reader row; the caller must already have called Read.
		/// </summary>
		private void SetupPageWithData(IDataReader dReader)
		{
			tableComputerError.Visible = false;

			DateTime date;
			Int32 statusID;

			string icon  = "";
			string status  = "";
			string basicStatusDate = "";
			string basicStatusAttempt = "";

			icon = getDBStringEmpty(dReader, "c_Icon");
			statusID = getDBInt32(dReader, "c_CombinedStatusCodeStringID");
			status = LangObject.getString(LangID, statusID);
			date = getDBDateTime(dReader, "c_BasicFetchDate");
			// SqlDateTime.MinValue marks a fetch that never happened, shown as an empty string;
			// real dates use the web server's locale general format.
			if(date == SqlDateTime.MinValue)
			{
				basicStatusDate = "";
			}
			else
			{
				// Setup for this Webserver (Locale)
				basicStatusDate = date.ToString("G");
			}
			date = getDBDateTime(dReader, "c_BasicAttemptDate");
			if(date == SqlDateTime.MinValue)
			{
				basicStatusAttempt = "";
			}
			else
			{
				// Setup for this Webserver (Locale)
				basicStatusAttempt = date.ToString("G");
			}

			//------------------------------------------------------
			imageIcon.ImageUrl = "~/images/" + icon + ".gif";
			labelBasicStatus.Text = status;
			labelBasicStatusDate.Text = basicStatusDate;
			labelBasicStatusAttempt.Text = basicStatusAttempt;

			//------------------------------------------------------
			string domainCurrent = "";
			string domainPrevious = "";
			Int32 domainID = getDBInt32(dReader, "c_DomainsID");
			// Domain IDs of 100 and above are real domains whose name is looked up; lower IDs
			// leave the current domain empty.
			if(domainID >= 100)
			{
				// >= 100 -> this is a domain
				domainCurrent = (new CWW.CWWLib.DomainsDB(GS.Dsn)).getDomainNameByID(domainID);
				if(domainCurrent == null)
				{
					domainCurrent = "";
				}
			}
			domainPrevious = getDBStringEmpty(dReader, "c_DomainNamePrevious");
			labelDomainCurrent.Text = Server.HtmlEncode(domainCurrent);
			labelDomainPrevious.Text = Server.HtmlEncode(domainPrevious);

			
			// These names can be long, so they are split into 40-character lines.
			labelNameWindows.Text = FormatStringForDisplay(getDBStringEmpty(dReader, "c_Name"));
			labelNameDNS.Text = FormatStringForDisplay(getDBStringEmpty(dReader, "c_DNSName"));
			labelNameAD.Text = FormatStringForDisplay(getDBStringEmpty(dReader, "do_FQDN"));
			labelNameDistinguished.Text = FormatStringForDisplay(getDBStringEmpty(dReader, "c_ADName"));

			string ipAddress = getDBStringEmpty(dReader, "c_IPAddress");
			string macAddress = getDBStringEmpty(dReader, "c_MACAddress");
			
			labelNetworkIPAddress.Text = Server.HtmlEncode(ipAddress);
			labelNetworkMACAddress.Text = Server.HtmlEncode(macAddress);

			string osTypeName = "";
			string osVersion = getDBStringEmpty(dReader, "c_OSVersion");
			// A string ID of 0 means no OS type, and the lookup is skipped.
			statusID = getDBInt32(dReader, "c_OSTypeEXStringID");
			// No '0' string ID exist, so don't need the rest of this...
			if(statusID != 0)
			{
				osTypeName = LangObject.getString(LangID, statusID);
			}


			labelOSTypeName.Text = osTypeName;
			labelOSVersion.Text = Server.HtmlEncode(osVersion);

			date = getDBDateTime(dReader, "c_DiscoveryDate");
			string discoveryDate;
			if(date == SqlDateTime.MinValue)
			{
				discoveryDate = "";
			}
			else
			{
				// Setup for this Webserver (Locale)
				discoveryDate = date.ToString("G");
			}
			labelDiscoveryDate.Text = discoveryDate;
			labelDiscoveryMethod.Text = Common.getHowComputerFirstDiscoveredString(getDBInt32(dReader, "c_HowFirstDiscovered"), GS, LangObject, LangID);


			//------------------------------------------------------
			// Detailed Stuff
			//------------------------------------------------------
			string detailedStatusDate = "";
			string detailedStatusAttempt = "";
			bool blGetDetails = true;

			// A detailed fetch that never happened leaves every detailed label below as it is, and
			// only the two status labels say "never".
			date = getDBDateTime(dReader, "c_DetailedFetchDate");
			if(date == SqlDateTime.MinValue)
			{
				blGetDetails = false;
				detailedStatusDate = LangObject.getString(LangID, "SDE_NEVER");
			}
			else
			{
				// Setup for this Webserver (Locale)
				detailedStatusDate = date.ToString("G");
			}
			date = getDBDateTime(dReader, "c_DetailedAttemptDate");
			if(date == SqlDateTime.MinValue)
			{
				detailedStatusAttempt = LangObject.getString(LangID, "SDE_NEVER");
			}
			else
			{
				// Setup for this Webserver (Locale)
				detailedStatusAttempt = date.ToString("G");
			}

			
			labelDetailedStatusDate.Text = detailedStatusDate;
			labelDetailedStatusAttempt.Text = detailedStatusAttempt;

			string OSBuildNumber = getDBStringEmpty(dReader, "c_OSBuildNumber");
			string OSComment = getDBStringEmpty(dReader, "c_OSComment");
			string OSManufacturer = getDBStringEmpty(dReader, "c_OSManufacturer");
			string OSSerialNumber = getDBStringEmpty(dReader, "c_OSSerialNumber");
			string OSServicePackLevel = getDBStringEmpty(dReader, "c_OSServicePackLevel");
			string OSOwner = getDBStringEmpty(dReader, "c_OSOwnerName");

			if(blGetDetails)
			{
				//------------------------------------------------------
				labelDetailedOSTypeName.Text = osTypeName;
				labelDetailedOSVersion.Text = Server.HtmlEncode(osVersion);
				labelDetailedOSBuildNumber.Text = Server.HtmlEncode(OSBuildNumber);
				labelDetailedOSComment.Text = Server.HtmlEncode(OSComment);
				labelDetailedOSManufacturer.Text = Server.HtmlEncode(OSManufacturer);
				labelDetailedOSSerialNumber.Text = Server.HtmlEncode(OSSerialNumber);
				labelDetailedOSServicePackLevel.Text = Server.HtmlEncode(OSServicePackLevel);
				labelDetailedOSOwner.Text = Server.HtmlEncode(OSOwner);
				//------------------------------------------------------
			}

			string cpuProcessors;
			string cpuType = getDBStringEmpty(dReader, "c_CPUType");
			statusID = getDBInt32(dReader, "c_CPUProcessors");
			// -1 marks an unknown numeric value, shown as empty instead of "-1"; the same rule
			// holds for the memory and disk sizes below.
			if(-1 != statusID)
			{
				cpuProcessors = statusID.ToString();
			}
			else
			{
				cpuProcessors = "";
			}
			string cpuSpeed;
			statusID = getDBInt32(dReader, "c_CPUSpeedMHz");
			if(-1 != statusID)
			{
				cpuSpeed = statusID.ToString();
			}
			else
			{
				cpuSpeed = "";
			}
			string cpuLoad;
			statusID = getDBInt32(dReader, "c_CPULoadPercent");
			if(-1 != statusID)
			{
				// The load is a percentage, e.g. 37 becomes "37 %".
				cpuLoad = statusID.ToString() + " %";
			}
			else
			{
				cpuLoad = "";
			}

			if(blGetDetails)
			{
				//------------------------------------------------------
				labelDetailedCPUProcessors.Text = cpuProcessors;
				labelDetailedCPUType.Text = Server.HtmlEncode(cpuType);
				labelDetailedCPUSpeed.Text = cpuSpeed;
				labelDetailedCPULoad.Text = cpuLoad;
				//------------------------------------------------------
			}

			string deviceSerialNumber = getDBStringEmpty(dReader, "c_DevSerialNumber");
			string deviceManufacturer = getDBStringEmpty(dReader, "c_DevManufacturer");
			string deviceModel = getDBStringEmpty(dReader, "c_DevModel");
			string deviceChassisType;
			string deviceBios = getDBStringEmpty(dReader, "c_DevBIOSVersion");
			statusID = getDBInt32(dReader, "c_DevChassisType");
			// The raw integer is cast to ChassisType for its display string.
			deviceChassisType = getChassisString((ChassisType)statusID);

			if(blGetDetails)
			{
				//------------------------------------------------------
				labelDetailedDeviceSerialNumber.Text = Server.HtmlEncode(deviceSerialNumber);
				labelDetailedDeviceManufacturer.Text = Server.HtmlEncode(deviceManufacturer);
				labelDetailedDeviceModel.Text = Server.HtmlEncode(deviceModel);
				labelDetailedDeviceChassisType.Text = deviceChassisType;
				labelDetailedDeviceBIOS.Text = Server.HtmlEncode(deviceBios);
				//------------------------------------------------------
			}

			string ramTotal;
			statusID = getDBInt32(dReader, "c_PhysMemTotalMB");
			if(-1 != statusID)
			{
				// Sizes are whole megabytes with the localized unit, e.g. 8192 becomes "8192 MB"
				// in English.
				ramTotal = statusID.ToString() + " " +  LangObject.getString(LangID, "SDE_MB") ;
			}
			else
			{
				ramTotal = "";
			}
			string ramFree;
			statusID = getDBInt32(dReader, "c_PhysMemFreeMB");
			if(-1 != statusID)
			{
				ramFree = statusID.ToString() + " " + LangObject.getString(LangID, "SDE_MB");
			}
			else
			{
				ramFree = "";
			}
			string hdTotal;
			statusID = getDBInt32(dReader, "c_HDiskTotalMB");
			if(-1 != statusID)
			{
				hdTotal = statusID.ToString() + " " + LangObject.getString(LangID, "SDE_MB");
			}
			else
			{
				hdTotal = "";
			}
			string hdFree;
			statusID = getDBInt32(dReader, "c_HDiskFreeMB");
			if(-1 != statusID)
			{
				hdFree = statusID.ToString() + " " + LangObject.getString(LangID, "SDE_MB");
			}
			else
			{
				hdFree = "";
			}
			string spoolerHDFree;
			statusID = getDBInt32(dReader, "c_HDiskSpoolerFreeMB");
			if(-1 != statusID)
			{
				spoolerHDFree = statusID.ToString() + " " + LangObject.getString(LangID, "SDE_MB");
			}
			else
			{
				spoolerHDFree = "";
			}

			if(blGetDetails)
			{
				//------------------------------------------------------
				labelDetailedRAMTotal.Text = ramTotal;
				labelDetailedRAMFree.Text = ramFree;
				labelDetailedHDTotal.Text = hdTotal;
				labelDetailedHDFree.Text = hdFree;
				labelDetailedSpoolerHDFree.Text = spoolerHDFree;
				//------------------------------------------------------
			}

			string pageTitle = LangObject.getString(LangID, "SDE_DISPLAY_COMPUTER");
			// The title suffix depends on context: with neither a domain nor a group it names the
			// server, else the computer, else "unknown"; a domain ID of -1 uses the bare computer
			// name; other cases use the name with its context.
			if(DomainID == null && ComputersGroupID == null)
			{
				string uiName = getString("SDE_UNKNOWN");
				if(ServerName != "")
				{
					uiName = ServerName;
				}
				else if(ComputerName != "")
				{
					uiName = ComputerName;
				}
				pageTitle += ": " + Server.HtmlEncode(uiName);
			}
			else if(DomainID != null && ComputersGroupID != null)
			{
				// Both a domain and a group set is only logged, and the title keeps no suffix.
				CWW.CWWLib.ErrorLog.getInstance().logWarning("\n\ncomputerInfo.aspx.cs: SetupPageWithData(): Both this.DomainID and this.ComputersGroupID were NON null.");	
			}
			else if(-1 == domainID)
			{
				// Admin Group (User not in a domain, group, server)
				pageTitle += ": " + Server.HtmlEncode((ComputerName));
			}
			else
			{
				pageTitle += ": " + Server.HtmlEncode(ComputerNameWithContext); 
			}
			MasterPage.Title = pageTitle;
		}


		//---------------------------------------------------
		// Page_Load
		//---------------------------------------------------
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(CWWPro)
			{
				MasterPage.SelectedLeftItem = "computer";
			}
			else
			{
				MasterPage.SelectedLeftItem = "queue";
			}
			// The GUID lookup and first setup run only on the first request; postbacks rely on the
			// refresh handlers and PreRender.
			if(!IsPostBack)
			{
				XAMCheck();
				Setup_Page();
			}
			DataBind();

			// PreRender fills the page again after any click handler has run, so the labels show
			// the data as it stands after a refresh.
			Page.PreRender += new System.EventHandler(Page_PreRender);
		}

		
		//---------------------------------------------------
		// Page_Init
		// Required method for Designer support
		//---------------------------------------------------
		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}
	

		protected void btnRefreshBasic_Click(object sender, System.EventArgs e)
		{
			// Rediscovers basic data for the computer by name, then reloads the page data from the
			// database.
			ComputerInfoRefreshData2(ComputerName, false);
			// Display screen with new updated info...
			Setup_Page();
		}

		protected void btnRefreshDetailed_Click(object sender, System.EventArgs e)
		{
			ComputerInfoRefreshData2(ComputerName, true);
			// Display screen with new updated info...
			Setup_Page();
		}
		
		/// <summary>
		/// Discovery runs synchronously first so that the discovery database holds the new data
		/// before it is read and imported into the computer tables.
		/// </summary>
		private void ComputerInfoRefreshData2(String computer, bool blDetailedInformation)
		{
			Obrefen.CWW.Discovery.IDiscovery cww = Common.getDiscovery();

			cww.AddComputerSync(blDetailedInformation, computer, "");

			using(IDataReader iDataReader = (new DiscoDB(GS.DiscoDsn)).getOneComputer(computer))
			{
				// No row in the discovery database means nothing is imported.
				if(iDataReader.Read())
				{
					Computers computers = new Computers(GS);
					computers.importOneComputer("Refresh Data", iDataReader, ref cww);
				}
			}
		}

		//-------------------------------------------------------------------------------------------
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		//-------------------------------------------------------------------------------------------
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Break string into 40 character pieces
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public string FormatStringForDisplay(string str)
		{
			// Splits the text into 40-character pieces, each HTML-encoded and followed by "<br>";
			// for example 90 characters give pieces of 40, 40 and 10, and empty or null input
			// gives "".
			if(str == null || str.Length == 0)
			{
				return "";
			}
			String baseString = "";
			int fixedSize = 40;
			int start = 0;
			int len = str.Length;
			int size;
			if(len >= fixedSize)
			{
				size = fixedSize;
			}
			else
			{
				size = len;
			}
			// The loop ends once start reaches the string length, because size then becomes 0.
			while(len != 0 && size > 0)
			{
				baseString += Server.HtmlEncode(str.Substring(start, size));
				baseString += "<br>";
				start += size;
				len = str.Length - start;
				if(len >= fixedSize)
				{
					size = fixedSize;
				}
				else
				{
					size = len;
				}
			}
			return baseString;
		}
		
		/// <summary>
		/// Set up the page contents again before rendering.
		/// </summary>
		/// <param name="e"></param>
		protected void Page_PreRender(object sender, EventArgs e)
		{
			Setup_Page();
		}

	}
}
