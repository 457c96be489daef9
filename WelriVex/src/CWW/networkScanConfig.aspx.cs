namespace Obrefen.CWW
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Obrefen.CWW.CWWLib.Entities;
	using Obrefen.CWW.CWWLib.Logging;
	using Obrefen.CWW.Discovery;
	using Obrefen.CWW.XrxDiscoveryConst;
	using Obrefen.Net.Address;
	using IpxListEntry = Obrefen.CWW.SolvaNex.IpxListEntry;
	#region CWWBasePage Derived Configuration Pages
	/// <summary>
	/// Simple or Complex Discovery Method Network Scan configuration
	/// </summary>
	public class networkScanConfig : CWWBasePage
	{
		protected MasterDiscoveryEdit MasterDiscoveryEdit;
		protected uc_discovery_hops uc_discovery_hops1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
		protected System.Web.UI.WebControls.Table table22;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.ListBox servers_listbox;
		protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral1;
		protected System.Web.UI.WebControls.ListBox networks_listbox;
		protected System.Web.UI.WebControls.Image Image2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Boundbox_foot_note1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Boundbox_foot_note2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note note2_literal;

		public networkScanConfig()
			: base()
		{
		    this.Init += new EventHandler(Page_Init);
		}

		// Addition and changes to Log description if Discovery Method is edited or added
		private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
		private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

		private IDiscovery objDisc;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			objDisc = CxrxDiscovery.GetCxrxDiscovery(false);
			checkDiscoveryService(ref objDisc);
			MasterDiscoveryEdit.SaveClick += new System.EventHandler(this.save_button_click);
			// The hops control edits the same NamedMethod instance that Save applies and logs.
			uc_discovery_hops1.NamedMethod = MasterDiscoveryEdit.NamedMethod;
			if (!base.IsPostBack)
				this.Setup_Page();
		}

		protected void save_button_click(object sender, System.EventArgs e)
		{
			MasterDiscoveryEdit.DisableSmartNav = true;
			if (Page.IsValid)
			{
				Apply();
				// Unlike the other pages, this one has no saveValue guard, so every save with
				// newMethod=1 logs "Added".
				if (Request.QueryString["newMethod"] == "1")
				{
					MasterDiscoveryEdit.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterDiscoveryEdit.NamedMethod.Name,
														LogEntrySources.CWW,
														getRemoteUserID(), 
														MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges,
														getRemoteUserAddress(),
														AUDIT_LOG_DESCRIPTION_NEW);
				}
				else if ( MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges.Count > 0 )
				{
					LogAnActivity.LogDiscoveryMethodChanges(MasterDiscoveryEdit.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(), 
															MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
				MasterDiscoveryEdit.ReturnURL();
			}
		}

		private void Setup_Page()
		{
			// query the list of IPX networks and servers
			ArrayList networkList;
			ArrayList serverList;
			objDisc.GetIPXNetworkProperties(out networkList, out serverList);

			this.uc_discovery_hops1.SectionTitle = "SDE_METHOD_SCANNING_SERVERS";
			this.uc_discovery_hops1.LimitTitle = "SDE_LIMIT_NETWORK_SCAN";
			this.uc_discovery_hops1.LimitUnitsTitle = "SDE_HOPS";
			this.uc_discovery_hops1.AllTitle = "SDE_ALL_NETWORKS_WITHIN";

			// manual config
			string hopCntStr = "";

			// Each list item shows the name with its hop count, and its value is the plain name.
			if (serverList.Count > 0)
			{
				foreach (IpxListEntry server in serverList)
				{
					hopCntStr = this.formatHopCount(server.iHopcnt);
					this.servers_listbox.Items.Add(new System.Web.UI.WebControls.ListItem(String.Format("{0} {1}", server.ipxSrvName, hopCntStr), server.ipxSrvName));
				}
			}

			if (networkList.Count > 0)
			{
				foreach (Obrefen.CWW.SolvaNex.IpxListEntry network in networkList)
				{
					hopCntStr = this.formatHopCount(network.iHopcnt);
					this.networks_listbox.Items.Add(new System.Web.UI.WebControls.ListItem(String.Format("{0} {1}", network.ipxExternal, hopCntStr), network.ipxExternal));
				}
			}
            // Updating the discovery notes with translated string replacments
            string strSDE_IPX_SERVERS = LangObject.getString(LangID, "SDE_IPX_SERVERS");
            string strSDE_IPX_ADDRESSES = LangObject.getString(LangID, "SDE_IPX_ADDRESSES");
            // "%s1" is replaced before "%s2". If the first replacement text contained "%s2", it
            // would be replaced too.
            MasterDiscoveryEdit.TopNote = (LangObject.getString(LangID, "SDE_DISCOVERY_USED_FIND").Replace("%s1", strSDE_IPX_SERVERS)).Replace("%s2", strSDE_IPX_ADDRESSES);

            string strLinkToSnmp = "<a href=\"" + Page.ResolveUrl("~/Administration/Discovery/snmpConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_SNMP") + "</a>";
            string strNote2 = LangObject.getString(LangID, "SDE_ROUTER_SNMP_GET1");            
            // The link text is inserted into Text as raw HTML, so the translated string it comes
            // from must be valid markup.
            note2_literal.Text = (strNote2.Replace("%s", strLinkToSnmp));
		}

		#region Web Form Designer generated code
		protected void Page_Init(object sender, EventArgs e)
		{
				InitializeComponent();
		}

		private void InitializeComponent()
		{
		}

		#endregion

	}

	/// <summary>
	/// Simple or Complex Discovery Method ReDiscovery configuration
	/// </summary>
	public class rediscConfig : CWWBasePage
	{
		protected MasterDiscoveryEdit MasterPage;
		protected HtmlInputHidden saveValue;

		public rediscConfig()
			: base()
		{
		    this.Init += new EventHandler(Page_Init);
		}
		// Addition and changes to Log description if Discovery Method is edited or added
		private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
		private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

		// Discovery COM component 
		private IDiscovery m_objDisc;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			m_objDisc = CxrxDiscovery.GetCxrxDiscovery(false);
			checkDiscoveryService(ref m_objDisc);
			MasterPage.SaveClick += new System.EventHandler(this.save_button_click);
            this.MasterPage.ApplyButtonVisibility = true;
            this.MasterPage.ApplyClick += new System.EventHandler(this.apply_button_click);
			if (!base.IsPostBack)
				this.Setup_Page();
		}

		protected void save_button_click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				Apply();

                if (CWWPro)
                {
                    CWWLib.SchedUpdateAssetManager schedUpdateAssetManager = new CWWLib.SchedUpdateAssetManager(this.GS);
                    schedUpdateAssetManager.ExportSettingsToXSM();
                }

				// A new method is logged as added only once, on the first submit while saveValue
				// is still "F". After that, the same new method is logged as a change, and only
				// when it has property changes.
				if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F" )
				{
					MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
														LogEntrySources.CWW,
														getRemoteUserID(),
														MasterPage.NamedMethod.ListOfPropertyChanges,
														getRemoteUserAddress(),
														AUDIT_LOG_DESCRIPTION_NEW);
					// "F" means the add has not been logged yet for this page instance. Setting it
					// to "Y" stops a later Apply or Save on the same page from logging a second
					// "Added" entry for the same method.
					saveValue.Value = "Y";
				}
				else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
				{
					LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(), 
															MasterPage.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
				MasterPage.ReturnURL();
			}
		}
		protected void apply_button_click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				Apply();

                if (CWWPro)
                {
                    CWWLib.SchedUpdateAssetManager schedUpdateAssetManager = new CWWLib.SchedUpdateAssetManager(this.GS);
                    schedUpdateAssetManager.ExportSettingsToXSM();
                }
				if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
				{
					MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
														LogEntrySources.CWW,
														getRemoteUserID(),
														MasterPage.NamedMethod.ListOfPropertyChanges,
														getRemoteUserAddress(),
														AUDIT_LOG_DESCRIPTION_NEW);
					saveValue.Value = "Y";
				}
				else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
				{
					LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(),  
															MasterPage.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
			}
		}

		private void Setup_Page()
		{
            MasterPage.TopNote = (string.Format("{0}<br><br>{1}", LangObject.getString(LangID, "SDE_INFREQUENTLY_CHANGING_DATA1"), LangObject.getString(LangID, "SDE_KNOWN_IP_IPX")));
		}

		#region Web Form Designer generated code
		protected void Page_Init(object sender, EventArgs e)
		{
				InitializeComponent();
		}

		private void InitializeComponent()
		{
		}

		#endregion
	}


	/// <summary>
	/// SNMPv3 Sweep Evaluation Method Configuration
	/// </summary>
	public class SNMPv3IPSweepConfig : CWWBasePage 
	{
		protected MasterDiscoveryEdit MasterPage;
		protected IPAddresses ipAddresses;
		protected HtmlInputHidden saveValue;

		public SNMPv3IPSweepConfig()
			: base()
		{
		    this.Init += new EventHandler(Page_Init);
		}

        // Addition and changes to Log description if Discovery Method is edited or added
        private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

		// Discovery COM component 
		private IDiscovery m_discovery;
		
		protected void Page_Load(object sender, EventArgs args)
		{
			m_discovery = CxrxDiscovery.GetCxrxDiscovery(false);
			checkDiscoveryService(ref m_discovery);
			MasterPage.SaveClick += new System.EventHandler(this.save_button_click);
            this.MasterPage.ApplyButtonVisibility = true;
            this.MasterPage.ApplyClick += new System.EventHandler(this.apply_button_click);
			ipAddresses.AutoRetrieveNowButtonClick += new EventHandler(AutoRetrieveNow);
			ipAddresses.ImportButtonClick += new EventHandler(Import);
			// The key is looked up by name on every request, postbacks included, so the retrieval
			// stats are always current.
			int methodPK = m_discovery.GetMethodPk(MasterPage.NamedMethod.Name);
			UpdateAutoRetrievalStats(methodPK);
			if (! IsPostBack)
				Setup_Page();

			ipAddresses.SetManualIPBoundBoxFootNotes(new string[] {
				getString("SDE_ADDRESSES_SUBNETS_WHICH").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Discovery/ipExcludeConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_IP_EXCLUDE") + "</a>")
				});

			ipAddresses.SetAutoIPBoundBoxFootNotes(new string[] {
				getString("SDE_FILE_SPECIFIED_SHOULD"),
				getString("SDE_FILE_AUTOMATICALLY_RETRIEVED"),
				getString("SDE_RETRIEVED_FILES_HAVE"),
				getString("SDE_DNS_NAME_IP3")
				});

			// Allows base and broadcast addresses as single entries in a sweep list instead of
			// raising an exception.
			ipAddresses.SingleAddressBaseAndBroadcastCheck = false; // suppress exception for trying to add base or broadcast address
			ipAddresses.SetupForV3();
		}

		protected void Page_Init(object sender, EventArgs args)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}

		public void Import(object sender, EventArgs args)
		{
			// 3 is the method type passed into the import page URL.
			int methodType = 3;
			int methodPK = MasterPage.NamedMethod.MethodKey;
			IAddressList manualIpList = new AddressList();
			// The current manual entries are saved before redirecting, so typed addresses are not
			// lost when the import page appends to them.
			ipAddresses.GetV3IPAddressEntries(out manualIpList, true);
			m_discovery.SetSweepProperties(methodPK, manualIpList, false);
			// Turns off automatic import for this method, since this path imports once and
			// appends.
			m_discovery.SetAutoImportBit(methodPK, false);
			StringBuilder url = new StringBuilder();
			url.AppendFormat(importDiscovery.URL, methodType.ToString(), methodPK);
			if ((ipAddresses.AutoRetrieveFileName != null) && (ipAddresses.AutoRetrieveFileName.Length > 0))
			{
				url.AppendFormat("&filename={0}", Server.UrlEncode(ipAddresses.AutoRetrieveFileName));
			}
			url.AppendFormat("&appendToList=true");
			// Passing true ends the response, so nothing after this line runs.
			Response.Redirect(url.ToString(), true);
		}

		public void AutoRetrieveNow(object sender, EventArgs args)
		{
			// Apply runs first so the method exists in storage before its key is looked up by
			// name.
			Apply();
			int methodPK = m_discovery.GetMethodPk(MasterPage.NamedMethod.Name);
			m_discovery.SetAutoImportBit(methodPK, true);
			m_discovery.SetImportUNC(methodPK, ipAddresses.AutoRetrieveFileName);
			// Stats and the list box are refreshed after the retrieval, so the page shows the file
			// just read.
			m_discovery.AutoRetrieveNow(methodPK);
			UpdateAutoRetrievalStats(methodPK);
			FillIpAddressListBox(IPAddresses.IPAddressingMode.AutomaticFileImport);
		}

		private void UpdateAutoRetrievalStats(int methodPK)
		{
			string statusOfLastRead;
			DateTime dateOfLastRead;
			int linesCountLastRead;
			GetAutoRetrievalStats(methodPK, out statusOfLastRead, out dateOfLastRead, out linesCountLastRead);
			ipAddresses.SetAutoRetrievalStats(statusOfLastRead, dateOfLastRead, linesCountLastRead);
		}

		protected void GetAutoRetrievalStats(int methodPK, out string statusOfLastRead, out DateTime dateOfLastRead, out int linesCountLastRead)
		{
			// These defaults are what callers receive when the service reports no import yet.
			statusOfLastRead = "SDE_NEVER";
			dateOfLastRead = System.DateTime.MinValue;
			linesCountLastRead = 0;

			System.DateTime sleepUntilTime;
			int numNonDefaultLinesInFile;
			int importError;
			string importErrorStr;
			m_discovery.GetImportStats(methodPK,
																out sleepUntilTime,
																out numNonDefaultLinesInFile,
																out importError,
																out importErrorStr);
			// MinValue for the sleep time means no import has run, so the "SDE_NEVER" defaults
			// stay.
			if (sleepUntilTime != DateTime.MinValue)
			{
				// A read counts as a success only when the error code is -1 and there is no error
				// text. Only then are the date and line count reported.
				if ((importError == -1 )
				&& (importErrorStr == null || importErrorStr.Length == 0))
				{
					statusOfLastRead = getString("SDE_SUCCESS");
					dateOfLastRead = sleepUntilTime;
					linesCountLastRead = numNonDefaultLinesInFile;
				}
				else
				{
					statusOfLastRead = getString("SDE_ERROR") + ": ";
					try
					{
						if (importError != -1)
						{
							// A code outside the enum may make the lookup throw. ArgumentException
							// and FormatException fall back to the raw error text.
							E_IMPORT_DISC_SETTINGS_ERROR iErr = (E_IMPORT_DISC_SETTINGS_ERROR) importError;
							statusOfLastRead += CWWLib.DiscoveryUI.GetImportErrorString(iErr, LangObject, LangID);
						}
						else
						{
							statusOfLastRead += importErrorStr;
						}
					}
					catch (System.ArgumentException)
					{
						statusOfLastRead += importErrorStr;
					}
					catch (System.FormatException)
					{
						statusOfLastRead += importErrorStr;
					}
				}
			}
		}

		protected void save_button_click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				scrapeControls();
				Apply();
				// The automatic-import flag comes from the current addressing mode, so switching
				// to manual mode clears it on save.
				MasterPage.NamedMethod.IPAddressAutomaticImport = (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport);
				if (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport)
				{
					MasterPage.NamedMethod.IPAddressAutomaticImportFileUnc = ipAddresses.AutoRetrieveFileName;
					// With no lines read from the import file, the method's address list is
					// replaced by an empty list. Otherwise the list is left as it is.
					if (ipAddresses.AutoRetrieveLineCount == 0)
					{
						MasterPage.NamedMethod.IPAddressList = new AddressList();
					}
				}
				else
				{
					IAddressList newList = new AddressList();
					ipAddresses.GetV3IPAddressEntries(out newList, true);
					MasterPage.NamedMethod.RunSet = true;  
					MasterPage.NamedMethod.IPAddressList = newList;
				}

                // Settings are exported to the asset manager only for Pro and only when the method
                // is read-only for discovery. The rediscovery page exports on every Pro save.
                if ((CWWPro) && (MasterPage.NamedMethod != null && MasterPage.NamedMethod.IsDiscoveryReadOnly))
                {
                    CWWLib.SchedUpdateAssetManager schedUpdateAssetManager = new CWWLib.SchedUpdateAssetManager(this.GS);
                    schedUpdateAssetManager.ExportSettingsToXSM();
                }

                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
				{
					MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
													LogEntrySources.CWW,
													getRemoteUserID(),
													MasterPage.NamedMethod.ListOfPropertyChanges,
													getRemoteUserAddress(),
													AUDIT_LOG_DESCRIPTION_NEW);
					saveValue.Value = "Y";
				}
				else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
				{
					LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(),
															MasterPage.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
				MasterPage.ReturnURL();
			}
		}
		protected void apply_button_click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				scrapeControls();
				Apply();

				MasterPage.NamedMethod.IPAddressAutomaticImport = (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport);
				if (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport)
				{
					MasterPage.NamedMethod.IPAddressAutomaticImportFileUnc = ipAddresses.AutoRetrieveFileName;
					if (ipAddresses.AutoRetrieveLineCount == 0)
					{
						MasterPage.NamedMethod.IPAddressList = new AddressList();
					}
				}
				else
				{
					IAddressList newList = new AddressList();
					ipAddresses.GetV3IPAddressEntries(out newList, true);
					MasterPage.NamedMethod.RunSet = true;  
					// When the manual list is empty, the control is reset with an empty list
					// before the method's list is replaced.
					if (newList.Count == 0)
						ipAddresses.SetV3IPAddressEntries(IPAddresses.IPAddressingMode.ManualUI, newList);
					MasterPage.NamedMethod.IPAddressList = newList;
				}
                if ((CWWPro) && (MasterPage.NamedMethod != null && MasterPage.NamedMethod.IsDiscoveryReadOnly))
                {
                    CWWLib.SchedUpdateAssetManager schedUpdateAssetManager = new CWWLib.SchedUpdateAssetManager(this.GS);
                    schedUpdateAssetManager.ExportSettingsToXSM();
                }

				// A new method's first Apply, while saveValue is still "F", logs the method as added.
				if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
				{
                    // Setup_Page reloads the address controls from stored data before the audit
                    // entry is written, so the page shows what was saved.
                    Setup_Page();
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
														LogEntrySources.CWW,
														getRemoteUserID(),
														MasterPage.NamedMethod.ListOfPropertyChanges,
														getRemoteUserAddress(),
														AUDIT_LOG_DESCRIPTION_NEW);
					saveValue.Value = "Y";
				}
				else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
				{
                    Setup_Page();
                    LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(),
															MasterPage.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
			}
		}

		/// <summary>
		/// Scrape values from the UI controls into member data
		/// </summary>
		private void scrapeControls()
		{
		}

		/// <summary>
		/// Loads configuration information into controls
		/// </summary>
		private void loadControls()
		{
			// load something into this control if you create a special edit page for
			// this discovery method.  Keep in mind that you may want to access data
			// in the Method instance: MasterPage.NamedMethod
		}

		private void paintControls()
		{
			// load something into the IP control if you create a special edit page for
			// this discovery method.  Keep in mind that you may want to access data
			// in the Method instance: MasterPage.NamedMethod
		}

		private void Setup_Page()
		{
			string isActualRadioClick = "";

			if (Page.IsPostBack)
			{
				// A cached radio choice of "radAutoIp" forces automatic-import mode on a postback
				// for an existing method. The entry is read once and removed. Cache is
				// application-wide and not tied to one user.
				if (Cache["RadioAutoIp"] != null && Request.QueryString["newMethod"] != "1")
				{
					if ((string)Cache["RadioAutoIp"] == "radAutoIp")
					{
						isActualRadioClick = Cache["RadioAutoIp"].ToString();
						Cache.Remove("RadioAutoIp");
					}
				}
			}

			ipAddresses.ShowAddressingModeBox = !MasterPage.NamedMethod.IsDiscoveryReadOnly;
			ipAddresses.ShowManualAddressingBox = true;
			ipAddresses.ShowAutoAddressingBox = true;
			ipAddresses.SingleAddressBaseAndBroadcastCheck = false;
            // The export link is built from the method's key. The 1 and "data" are passed as the
            // URL format needs.
            ipAddresses.ExportURL = String.Format(exportDiscoverySettings.URL, 1, MasterPage.NamedMethod.MethodKey.ToString(), "data");

			// this needs to be set before the calls to the FillIpAddressListBox 
			ipAddresses.AutoRetrieveFileName = MasterPage.NamedMethod.IPAddressAutomaticImportFileUnc;
			// The automatic branch does not load the subnet list itself; FillIpAddressListBox sets
			// it in both modes.
			if(MasterPage.NamedMethod.IPAddressAutomaticImport || isActualRadioClick != "")
			{
				ipAddresses.AddressingMode = IPAddresses.IPAddressingMode.AutomaticFileImport;
				FillIpAddressListBox(IPAddresses.IPAddressingMode.AutomaticFileImport);
			}
			else
			{
				ipAddresses.AddressingMode = IPAddresses.IPAddressingMode.ManualUI;
				FillIpAddressListBox(IPAddresses.IPAddressingMode.ManualUI);

                List<IpSubnet> list = this.m_discovery.GetIPSubnetList();
                this.ipAddresses.SetSubnetList(list);
			}

			loadControls();
			paintControls();
		}

		private void FillIpAddressListBox(IPAddresses.IPAddressingMode addrMode)
		{
			int methodPK = m_discovery.GetMethodPk(MasterPage.NamedMethod.Name);
			// This reloads the stored sweep list, which overwrites the in-memory list on
			// NamedMethod.
			MasterPage.NamedMethod.IPAddressList = m_discovery.GetSweepAddressList(methodPK);
			ipAddresses.SetV3IPAddressEntries(addrMode, MasterPage.NamedMethod.IPAddressList);

            // Call the service to get the subnet list
            ArrayList alSubnets = new ArrayList();
            Obrefen.CWW.DiscoveryDb.Services.IPSubnetsService dbService = new Obrefen.CWW.DiscoveryDb.Services.IPSubnetsService();
            dbService.GetIPSubnets(ref alSubnets);

            // Convert the structure to what the display widget expects
            List<IpSubnet> ipSubs = new List<IpSubnet>();
            foreach (IpSubnet ipSubnet in alSubnets)
            {
                ipSubs.Add(ipSubnet);
            }

			// Pass the list of Ip-subnets to the display widget.
			ipAddresses.SetSubnetList(ipSubs);
		}
	}
	#endregion

	/// <summary>
	/// Simple or Complex Discovery Method Subnet Scan configuration
	/// </summary>
	public class subnetScanConfig : CWWBasePage
	{
		protected MasterDiscoveryEdit MasterPage;
		protected uc_discovery_hops uc_discovery_hops1;
		protected System.Web.UI.WebControls.ListBox subnets_listbox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note note2_literal;
		protected HtmlInputHidden saveValue;

		public subnetScanConfig()
			: base()
		{
		    this.Init += new EventHandler(Page_Init);
		}
		// Addition and changes to Log description if Discovery Method is edited or added
		private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
		private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

		private IDiscovery objDisc;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			objDisc = CxrxDiscovery.GetCxrxDiscovery(false);
			checkDiscoveryService(ref objDisc);
			MasterPage.SaveClick += new System.EventHandler(this.save_button_click);
            this.MasterPage.ApplyButtonVisibility = true;
            this.MasterPage.ApplyClick += new System.EventHandler(this.apply_button_click);
			uc_discovery_hops1.NamedMethod = MasterPage.NamedMethod;
			if (!base.IsPostBack)
				this.Setup_Page();
		}

		protected void save_button_click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				Apply();
				if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
				{
					MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
														LogEntrySources.CWW,
														getRemoteUserID(),
														MasterPage.NamedMethod.ListOfPropertyChanges,
														getRemoteUserAddress(),
														AUDIT_LOG_DESCRIPTION_NEW);
					saveValue.Value = "Y";
				}
				else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
				{
					LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(),
															MasterPage.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
				MasterPage.ReturnURL();
			}
		}
		protected void apply_button_click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				Apply();
				if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
				{
					MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
					LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
														LogEntrySources.CWW,
														getRemoteUserID(),
														MasterPage.NamedMethod.ListOfPropertyChanges,
														getRemoteUserAddress(),
														AUDIT_LOG_DESCRIPTION_NEW);
					saveValue.Value = "Y";
				}
				else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
				{
					LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
															LogEntrySources.CWW,
															getRemoteUserID(), 
                                                            MasterPage.NamedMethod.ListOfPropertyChanges,
															getRemoteUserAddress(),
															AUDIT_LOG_DESCRIPTION_EDIT);
				}
			}
		}

		private void Setup_Page()
		{
			// subnet scan configuration
			this.uc_discovery_hops1.SectionTitle = "SDE_METHOD_SCANNING_SUBNETS";
			this.uc_discovery_hops1.LimitTitle = "SDE_LIMIT_SUBNET_SCAN";
			this.uc_discovery_hops1.LimitUnitsTitle = "SDE_HOPS";
			this.uc_discovery_hops1.AllTitle = "SDE_ALL_SUBNETS_WITHIN";
            
            // Call the service to get the subnet list
            ArrayList alSubnets = new ArrayList();
            Obrefen.CWW.DiscoveryDb.Services.IPSubnetsService dbService = new Obrefen.CWW.DiscoveryDb.Services.IPSubnetsService();
            dbService.GetIPSubnets(ref alSubnets);

            // Convert the structure to what the display widget expects
            List<IpSubnet> ipSubs = new List<IpSubnet>();
            if (alSubnets.Count > 0)
            {
                foreach (IpSubnet ipSubnet in alSubnets)
                {
                    ipSubs.Add(ipSubnet);
                }
            }
            IComparer<IpSubnet> comparer = Comparer<IpSubnet>.Create((ipSub1, ipSub2) => (IpAddr2LongIP(ipSub1.subNetIP).CompareTo(IpAddr2LongIP(ipSub2.subNetIP))));

            // sort by IP using comparer
            ipSubs.Sort(comparer);

			// iterate through the subnets and add them to the display list
			foreach (IpSubnet subnet in ipSubs)
			{
                string hopCntStr = this.formatHopCount(subnet.subNetHopCnt);
				// The same string is used as both text and value, so list values carry the hop
				// text as well.
				string subnetText = string.Format("{0} | {1} {2}", subnet.subNetIP, subnet.subNetMask, hopCntStr);
				this.subnets_listbox.Items.Add(new ListItem(subnetText, subnetText));
			}

			string strLinkToSnmp = "<a href=\"" + Page.ResolveUrl("~/Administration/Discovery/snmpConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_SNMP") + "</a>";
            string strNote2 = LangObject.getString(LangID, "SDE_ROUTER_SNMP_GET1");
			note2_literal.Text = (strNote2.Replace("%s", strLinkToSnmp));

            // Updating the discovery notes with translated string replacments
            string strSDE_IP_BROADCAST = LangObject.getString(LangID, "SDE_IP_BROADCAST");
            string strSDE_IP_SWEEP = LangObject.getString(LangID, "SDE_IP_SWEEP");
            MasterPage.TopNote = (LangObject.getString(LangID, "SDE_DISCOVERY_USED_FIND1").Replace("%s1", strSDE_IP_BROADCAST)).Replace("%s2", strSDE_IP_SWEEP);

		}

        private double IpAddr2LongIP(string DottedIP)
        {
            // An empty address sorts first as 0. A null address is not caught here and fails in
            // Split.
            if (DottedIP == "")
            {
                return 0;
            }

            double result = 0;
            string[] octets = DottedIP.Split(new char[] { '.' });

            for (int count = (octets.Length - 1); count >= 0; count--)
            {
                result += ((int.Parse(octets[count]) % 256) * (Math.Pow(256, (3 - count))));
            }

            return result;
        } /* IpAddr2LongIP */

		#region Web Form Designer generated code
		protected void Page_Init(object sender, EventArgs e)
		{
				InitializeComponent();
		}
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>	
		private void InitializeComponent()
		{
		}

		#endregion
	}
}
