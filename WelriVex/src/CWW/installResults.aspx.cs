using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Mail;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.DotNetLib.Print;
using Obrefen.Net.Address;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
	public class installResults : Obrefen.CWW.CWWBasePage
	{
		#region Download
		// Control Declarations
		protected Obrefen.CWW.MasterPageTitleMainFrame MasterPage;
		// Hidden Box Declarations
		protected HtmlInputHidden HiddenPrinterIDList;
		protected HtmlInputHidden HiddenQueueNames;
		protected HtmlInputHidden HiddenShareNames;
		protected HtmlInputHidden HiddenSystemNames;
		protected HtmlInputHidden HiddenLocations;
		protected HtmlInputHidden HiddenStatus;
		protected HtmlInputHidden HiddenQueueComments;
		protected HtmlInputHidden HiddenAccounting;
		protected HtmlInputHidden HiddenSystemContacts;
		protected HtmlInputHidden HiddenPortNames;
		// Progress Declarations
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxProgress;
		protected Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator barProgress;
		// Miscellaneous Declarations
		protected Int32 curPercent;
		protected int startMac;
		protected string doneCancelUrl;
		protected int totalPrinters;
		protected TextBox startMacClient;
		protected TextBox successDevices;
		protected TextBox failDevices;
		protected TextBox failCause;
		protected string rePost;
		protected TextBox selectedPrinterList;

		/// <summary>
		/// This property tracks the status of the installation.  It is serialized in the ViewState.
		/// </summary>
		private installStatus InstallStatus
		{
			get { return (installStatus)ViewState["installStatus"]; }
			set { ViewState["installStatus"] = value; }
		}

		public installResults()
		{
			// Page_Init is wired here because InitializeComponent has no event wiring.
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// Tracks each device ID as pending, succeeded or failed. Every ID starts pending and moves
		/// to exactly one outcome list. Marking the same ID as failed twice throws, because
		/// Hashtable.Add rejects a duplicate key.
		/// </summary>
		[Serializable()]
		protected class installStatus
		{
			#region Properties
			/// <summary>
			/// Devices that are not yet installed
			/// </summary>
			public ArrayList NotInstalledDevices
			{
				get { return m_notInstalled; }
			}
			public int TotalDevices
			{
				get { return m_totalDevices; }
			}
			#endregion
			#region Private Members
			int m_totalDevices;
			ArrayList m_successDevices = new ArrayList();
			ArrayList m_failedDevices = new ArrayList();
			ArrayList m_notInstalled = new ArrayList();
			Hashtable m_failureReasons = new Hashtable();
			#endregion
			#region Public Methods
			/// <summary>
			/// Expects a comma-separated list of integer IDs. TotalDevices is fixed at the count
			/// parsed here, and duplicates are counted each time.
			/// </summary>
			public installStatus(string printerIDList)
			{
				string[] ids = printerIDList.Split(new char[] { ',' });
				foreach (string id in ids)
				{
					m_notInstalled.Add(int.Parse(id));
				}
				this.m_totalDevices = m_notInstalled.Count;
			}

			public void DeviceInstalledSuccess(int printerID)
			{
				// ArrayList.Remove drops only the first match and does nothing if the ID is
				// absent.
				m_notInstalled.Remove(printerID);
				m_successDevices.Add(printerID);
			}

			public void DeviceInstalledFailed(int printerID, string failureReason)
			{
				m_notInstalled.Remove(printerID);
				m_failedDevices.Add(printerID);
				m_failureReasons.Add(printerID, failureReason);
			}

			public ArrayList SuccessDevices
			{
				get { return m_successDevices; }
			}

			public ArrayList FailedDevices
			{
				get { return m_failedDevices; }
			}

			public string GetFailedReason(int printerID)
			{
				// Returns null for an ID that never failed.
				return m_failureReasons[printerID] as string;
			}
			#endregion
		}

		#region Add to Group Code

		protected System.Web.UI.WebControls.Table tblResults;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head headResults;
		protected Image successImage, failImage;
		protected Repeater successRepeater, failRepeater;
		protected TableCell tcAddToGroup;
		protected DropDownList selGroup;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footAddToGroup;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnOK;

		protected void btnOK_Click(object sender, EventArgs e)
		{
			//add the devices to the selected group.
			if (selGroup != null && selGroup.SelectedIndex > 0)
			{
				string selGroupID = selGroup.SelectedItem.Value;
				string redirect = addDevicesToGroup(selGroupID);
				Response.Redirect(redirect);
			}
			else
			{
				Response.Redirect(doneCancelUrl);
			}
		}

		private string addDevicesToGroup(string selGroupID)
		{

			int groupId = Convert.ToInt32(selGroupID);

			// Group 12 is the value of the automatic meter read entry that displayGroups adds.
			// That entry goes through the group copy launch instead of direct membership inserts.
			bool autoMeternRead = (groupId == 12);

			int count = 0;
			string redirectTo = "";

			if (autoMeternRead)
			{
				string [] recipients = new string [1];
				recipients[0] = groupId.ToString();
				
				// construct the list of devices to be added.
				string [] deviceIds = new string[InstallStatus.SuccessDevices.Count];
				for(int deviceCount=0; deviceCount < InstallStatus.SuccessDevices.Count; deviceCount++)
				{
					string printerIDStr = InstallStatus.SuccessDevices[deviceCount].ToString();
					deviceIds[deviceCount] = printerIDStr;
				}
				int curStartMac = 0;
				int subRecipientIndex = -1;
				// In this branch, count is the number of successful devices, and it only chooses
				// which page to redirect to.
				count = deviceIds.Length; // really only used to select URL.
				Group g = new Group(GS);
				g.LaunchPerformCopyToGroups(deviceIds,recipients,subRecipientIndex,ref curStartMac,true,
					getRemoteUserAddress(), getRemoteUserID());
			}
			else
			{

				printerGroup printerDB = new printerGroup(GS.Dsn);
				GroupDB groupdb = new GroupDB(GS.Dsn);

				// A device already in the group counts as added, so the user goes to the group
				// page even when nothing new was inserted.
				foreach (int printerID in InstallStatus.SuccessDevices)
				{
					if (printerDB.printerExistsInGroup(groupId, printerID))
					{
						count++;
					}
					else
					{
						if (groupdb.addGroupDevice(groupId, printerID))
						{
							count++;
						}
					}
				}
			}

			// When count is zero, the user is sent to the add/delete devices page for the group,
			// with a redirect back to the group display.
			if (count > 0)
			{
                redirectTo = this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&GroupID=" + selGroup.SelectedItem.Value);
			}
			else
			{
				//no devices were added to the group so we need to re-invoke add\delete devices to group page.
                redirectTo = this.Page.ResolveUrl("~/Devices/Printers/addDeleteDevices.aspx?groupID=" + selGroup.SelectedItem.Value + "&action=Add&redir=" + HttpUtility.UrlEncode(this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx") + "?GroupID=" + selGroup.SelectedItem.Value));
			}

			return redirectTo;
		}
		#endregion
		#endregion

		#region Setup Title
		private void Setup_ResultTitle()
		{
			// Set up display mode
			string progMgrTitle = this.LangObject.getString(this.LangID, "SDE_INSTALL_RESULTS");

			// If user clicked install from device page, display the device information
			if (Request.QueryString["installOriginalReference"].ToString().Equals("displayDevice"))
			{
				string printerID = this.selectedPrinterList.Text;
				using (var aReader = deviceDB.getDeviceByPrinterID(int.Parse(printerID)))
				{
					if (aReader.Read())
					{
						// The model name is preferred, and the IP address is used when the model
						// is null or empty.
						if (!(aReader.IsDBNull(aReader.GetOrdinal("p_model"))) && aReader.GetString(aReader.GetOrdinal("p_model")).Length > 0)
						{
							progMgrTitle += ": " + HttpUtility.HtmlEncode(aReader.GetString(aReader.GetOrdinal("p_model")));
						}
						else
						{
							progMgrTitle += ": " + HttpUtility.HtmlEncode(aReader.GetString(aReader.GetOrdinal("p_ipAddress")));
						}
					}
				}
			}
				// Else if user clicked install from group page, display the group information
			else
			{
				if (Request.QueryString["installOriginalReference"].ToString().Equals("displayGroup"))
				{
					// The group name is HTML-encoded because it is placed into the page title.
					progMgrTitle += ": " + HttpUtility.HtmlEncode(this.CompleteGroupName);
				}
			}

			int serverID = Convert.ToInt32(Request.QueryString["selInstallServerID"]);
			using (var aReader = this.computersDB.getComputerByID(serverID))
			{
				if (aReader.Read())
				{
					this.headResults.Text = LangObject.getString(LangID, "SDE_INSTALL_RESULTS_SERVER") + " " + aReader.GetString(aReader.GetOrdinal("c_Name"));
				}
			}
			this.MasterPage.Title = progMgrTitle;
			tblResults.Visible = true;
			// Results and progress share the page, so only one of the two is shown.
			boxProgress.Visible = false;
		}

		private void Setup_ProgressTitle()
		{
			this.MasterPage.Title = this.LangObject.getString(this.LangID, "SDE_INSTALL_PROGRESS");
			tblResults.Visible = false;
		}
		#endregion
        #region Installation

		// Object accessing variables
		DeviceDB deviceDB;
		ComputersDB computersDB;

		protected Obrefen.CWW.CWWLib.InstallSettings InstallSettings
		{
            get
            {
                if (m_installSettings == null)
                {
                    m_installSettings = SessionGetObject("installSettings") as Obrefen.CWW.CWWLib.InstallSettings;
                }

                return m_installSettings;
            }
		}

		private Obrefen.CWW.CWWLib.InstallSettings m_installSettings = null;

		protected Obrefen.CWW.CWWLib.DriverOptions DriverOptions
		{
			get
			{
				if (m_driverOptions == null)
				{
                    m_driverOptions = (Obrefen.CWW.CWWLib.DriverOptions)SessionGetObject("driverOptions");
				}
				return m_driverOptions;
			}
		}
        private Obrefen.CWW.CWWLib.DriverOptions m_driverOptions = null;
		private void installPrinter(int printerID)
		{
            Obrefen.CWW.CWWLib.QueueDB queueDB = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
			Obrefen.CWW.CWWLib.Queue queueMgr = new Obrefen.CWW.CWWLib.Queue(this.GS);
            Obrefen.CWW.CWWLib.TShoot tshootMgr = new Obrefen.CWW.CWWLib.TShoot(this.GS);
			Obrefen.CWW.CWWLib.Device deviceMgr = new Obrefen.CWW.CWWLib.Device(this.GS);
			InstallPrinter installPrinterMgr = new Obrefen.CWW.CWWLib.InstallPrinter(this.GS);

			int serverID = Convert.ToInt32(Request.QueryString["selInstallServerID"]);
			string driverPath = @Server.MapPath("~/drivers");

			string computerIP = "";
            int computerOSType = 0;
			string computerName = "";

            using (var aReader = this.computersDB.getComputerByID(serverID))
            {
                // Get computer IP
                if (aReader.Read())
                {
                    computerIP = getDBString(aReader, "c_IPAddress");
                    computerOSType = getDBInt32(aReader, "c_OSType");
                    computerName = getDBString(aReader, "c_Name");
                }
            }

            // Get unsaved properties
            DataRow row = null;

            if (InstallSettings != null)
            {
                row = InstallSettings.GetPrinterListRowForPrinter(printerID.ToString());
            }

            // With no saved settings row, every option falls back to false or empty.
            bool share = (row != null ? row["share"].ToString().Equals("True") : false);
            bool accounting = (row != null ? row["accounting"].ToString().Equals("True") : false);
            string queueName = (row != null ? row["queueName"].ToString() : string.Empty);
            string shareName = (row != null ? row["shareName"].ToString() : string.Empty);
            string systemName = (row != null ? row["systemName"].ToString() : string.Empty);
            string systemLocation = (row != null ? row["systemLocation"].ToString() : string.Empty);
            string queueComment = (row != null ? row["queueComment"].ToString() : string.Empty);
            string portName = (row != null ? row["portName"].ToString() : string.Empty);
            string systemContact = (row != null ? row["systemContact"].ToString() : string.Empty);
            string printerName = (row != null ? row["printerName"].ToString() : string.Empty);


            // Install printer
            bool deleteDriver = false;

            // installedModels is a concatenated string of printer names whose drivers were
            // installed earlier in this run. A name not yet in it asks the installer to delete the
            // driver, so only the first install of each model sets deleteDriver.
            if (ViewState["installedModels"] == null)
            {
                ViewState["installedModels"] = "";
            }

            string tempModels = ViewState["installedModels"].ToString();

            // This is a substring test over the joined names, so a name contained inside an
            // earlier one also counts as already installed.
            if (tempModels.IndexOf(printerName) < 0)
            {
                deleteDriver = true;
            }

            int error;
            error = installPrinterMgr.installPrinter(printerID, queueName, share, shareName, computerIP, computerOSType,
               driverPath, deleteDriver, systemName, systemLocation, queueComment, portName, systemContact, false);

            // 0 means success. -100 and -1 to -3 have localized messages, and any other code is
            // passed to the generic error lookup.
            if (error == 0)
            {
                InstallStatus.DeviceInstalledSuccess(printerID);

                // Publish the print queue, after calling the publish routine. This can take awhile.
                if (share == true)
                {
                    Computers computer = new Computers(GS);
                    if (computer.getServerAutoPublishPrinterOnInstallEffectivePolicy(computerIP) == PrinterPolicyType.PublishAndShare)
                    {
                        PrintQueue printerQ = new PrintQueue();
                        printerQ.PublishPrintQueue(computerIP + "\\" + queueName, true);
                    }
                }
                // Add installedModel that has been installed successfully to the list.
                if (Convert.ToBoolean(deleteDriver) == true)
                {
                    tempModels += printerName;
                    ViewState["installedModels"] = tempModels;
                }

                // insert the installed queue into the queues table.
                string qName = @"\\" + computerName + "\\" + queueName;
                // A database or argument failure here is only logged. The device stays counted as
                // a success, because it was already marked installed.
                try
                {
                    PrintQueue printQueue = new PrintQueue();
                    printQueue.InitializeFromUNC(qName);

                    // translate the queue status string into a localized status string.

                    long status = Convert.ToInt64(printQueue.Status);

                    int queueStatusStringID = tshootMgr.getQueueStatusStringID(status);

                    int newQueueID = queueMgr.AddQueue(serverID, printerID, printQueue.QueueName,
                       printQueue.ShareName, printQueue.Shared, printQueue.Published, 0, queueStatusStringID,
                       printQueue.Location, printQueue.Comment, printQueue.DriverName, printQueue.PortName,
                       (int)printQueue.PortType, printQueue.NetworkAddress, printQueue.IPAddress,
                       printQueue.PortMonitorName,
                        DateTime.Now, DateTime.Now,
                       false);

                    queueDB.updateAccountingByQueueID(newQueueID, accounting);
                }
                catch (System.Data.SqlClient.SqlException tnfexc)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Error Adding queue to the Database" + queueName + ".\n" + tnfexc.ToString());
                }
                catch (ArgumentException argexc)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Error Adding queue to the Database" + queueName + ".\n" + argexc.ToString());
                }
            }
            else
            {
                string failureReason = "";
                if (error == -100)
                {
                    // unable to resolve computer/printer DNS name
                    failureReason = LangObject.getString(LangID, "SDE_UNABLE_RESOLVE_DNS");
                    failureReason = failureReason.Replace("%s", deviceMgr.getDeviceDNSName(printerID));
                }
                else
                {
                    int hresult = 0;
                    switch (error)
                    {
                        case (-1):
                            failureReason = LangObject.getString(LangID, "SDE_DRIVERS_PRINTER_DRIVER");
                            break;
                        case (-2):
                            failureReason = LangObject.getString(LangID, "SDE_CANNOT_LOOK_UP2");
                            break;
                        case (-3):
                            failureReason = LangObject.getString(LangID, "SDE_COULD_NOT_SET");
                            break;
                        default:
                            failureReason = Obrefen.CWW.CWWLib.errorCode.getErrorString(1, System.Convert.ToInt64(hresult), error, this.LangObject, this.LangID);
                            break;
                    }
                }

                InstallStatus.DeviceInstalledFailed(printerID, failureReason);
            }
		}
		/// <summary>
		/// The page needs the origin, the done URL, the server ID and the session ID list. When any
		/// one is missing, the request is logged and the caller redirects to home.
		/// </summary>
		bool isValid()
		{
			if (Request.QueryString["installOriginalReference"] == null)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("installResults.aspx:" + "\n" + "Request.QueryString[\"installOriginalReference\"] == null" + "\n" + "Request.QueryString = " + Request.QueryString.ToString());
				return false;
			}
			if (Request.QueryString["installDoneCancelUrl"] == null)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("installResults.aspx:" + "\n" + "Request.QueryString[\"installDoneCancelUrl\"] == null" + "\n" + "Request.QueryString = " + Request.QueryString.ToString());
				return false;
			}
			if (Request.QueryString["selInstallServerID"] == null)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("installResults.aspx:" + "\n" + "Request.QueryString[\"selInstallServerID\"] == null" + "\n" + "Request.QueryString = " + Request.QueryString.ToString());
				return false;
			}
			if (SecurityCommon.GetFromSessionContainer<string>(Session["installPrinterIDList"]) == null)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo("installResults.aspx:" + "\n" + "Session[\"installPrinterIDList\"] == null");
				return false;
			}
            // The ID list is copied to a TextBox so the result title can read it on later
            // postbacks. The title expects a single ID when the install started from a device
            // page.
            selectedPrinterList.Text = Convert.ToString(this.GetFromSession<string>("installPrinterIDList", false));

			return true;
		}
		private void Handle_Progress()
		{
				// Once the pending list is empty, rePost becomes "false", and the next postback
				// shows the results instead of installing.
				if (InstallStatus.NotInstalledDevices.Count > 0)
				{
					// Raised for this request only, because a single install and queue publish can
					// run long.
					Server.ScriptTimeout = 360;
					// Only one printer is installed per request; the page then posts back with
					// rePost "true" to install the next one, so the progress bar can refresh
					// between installs.
					installPrinter((int)InstallStatus.NotInstalledDevices[0]);
					// Percent done counts both successes and failures, since either one removes
					// the ID from the pending list. Example: 5 devices with 2 pending gives (5 -
					// 2) * 100 / 5 = 60. TotalDevices is never zero here, because the constructor
					// always adds at least one parsed ID.
					curPercent = ((InstallStatus.TotalDevices - InstallStatus.NotInstalledDevices.Count) * 100) / InstallStatus.TotalDevices;
					barProgress.PercentComplete = curPercent;
					rePost = "true";
				}
				else
				{
					rePost = "false";
				}
		}

		private void displayGroups()
		{
			//add the no group before launching the overkill for loop.
			selGroup.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO_GROUP"), "0"));

			System.Collections.ArrayList radioValues = new System.Collections.ArrayList();
			System.Collections.ArrayList radioValueString = new System.Collections.ArrayList();
			int dummy = 0;

			// The automatic meter read entry is offered only when GS.ADR is set and
			// gs_automaticMeteringMode is not MISE. In that case the footer is shown.
			if (GS.ADR && (GS.gs_automaticMeteringMode != (int)CWWLib.Common.eAutomaticMeteringMode.MISE))
			{
				//add a tuple to the selGroup list to account for auto metering.
				string groupName = LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ");
				int groupID = 12;
				selGroup.Items.Add(new ListItem(groupName, groupID.ToString()));

				footAddToGroup.Visible = true;				
			}

			GetOrderedGroupHierarchy(ref radioValueString, ref radioValues, ref dummy, false, GS.gs_maxGroupLevels);

			for (int i = 0; i < radioValueString.Count; i++)
			{
				string groupName = (string)radioValueString[i];
				int groupID = (int)radioValues[i];
				selGroup.Items.Add(new ListItem(groupName, groupID.ToString()));
			}

			// Defaults to "no group", so OK without a choice performs no group change.
			selGroup.SelectedIndex = 0;
		}
		#endregion
		#region Displaying Results

		private void List_Devices()
		{
			failImage.Visible = false;
			successImage.Visible = false;

			// Create success table
			System.Data.DataTable successTable = new System.Data.DataTable("successTable");

			// Both tables share these five string columns. failTable is a schema clone, so the
			// repeaters can bind the same field names.
			for (int i = 1; i <= 5; i++)
			{
				System.Data.DataColumn tableColumn = new System.Data.DataColumn();
				tableColumn.DataType = System.Type.GetType("System.String");

				switch (i)
				{
					case 1:
						{
							tableColumn.ColumnName = "sysName";
							break;
						}
					case 2:
						{
							tableColumn.ColumnName = "ipAddress";
							break;
						}
					case 3:
						{
							tableColumn.ColumnName = "sysDescr";
							break;
						}
					case 4:
						{
							tableColumn.ColumnName = "result";
							break;
						}
					case 5:
						{
							tableColumn.ColumnName = "printerID";
							break;
						}
				}
				successTable.Columns.Add(tableColumn);
			}

			System.Data.DataTable failTable = successTable.Clone();
			failTable.TableName = "failTable";

			// Add successful installs to message list
			if (InstallStatus.SuccessDevices.Count > 0)
			{
				successImage.Visible = true;

				//these buttons visible so the user can decide who to add to a group.
				tcAddToGroup.Visible = true;

				foreach (int printerID in InstallStatus.SuccessDevices)
				{
					System.Data.DataRow newRow = successTable.NewRow();

					System.Data.DataRow row = null;

					if (InstallSettings != null)
					{
						row = InstallSettings.GetPrinterListRowForPrinter(printerID.ToString());
					}

					// sysName and sysDescr both take printerName, and a missing settings row
					// leaves them empty.
					newRow["sysName"] = row != null ? row["printerName"].ToString() : string.Empty;
					newRow["ipAddress"] = row != null ? row["ipAddress"].ToString() : string.Empty;
					newRow["sysDescr"] = row != null ? row["printerName"].ToString() : string.Empty;
					newRow["result"] = LangObject.getString(LangID, "SDE_PRINTER_SUCCESSFULLY_INSTALLED");
					newRow["printerID"] = printerID.ToString();
					successTable.Rows.Add(newRow);
				}
				successRepeater.DataSource = successTable;
				successRepeater.DataBind();
			}

			// Add failed installs to message list
			if (InstallStatus.FailedDevices.Count > 0)
			{
				failImage.Visible = true;

				foreach (int printerID in InstallStatus.FailedDevices)
				{
					System.Data.DataRow newRow = failTable.NewRow();

					System.Data.DataRow row = null;

					if (InstallSettings != null)
					{
						row = InstallSettings.GetPrinterListRowForPrinter(printerID.ToString());
					}

					newRow["sysName"] = row != null ? row["printerName"].ToString() : string.Empty;
					newRow["ipAddress"] = row != null ? row["ipAddress"].ToString() : string.Empty;
					newRow["sysDescr"] = row != null ? row["printerName"].ToString() : string.Empty;
					newRow["result"] = LangObject.getString(LangID, "SDE_PRINTER_INSTALLATION_FAILED") + " " + InstallStatus.GetFailedReason(printerID);
					newRow["printerID"] = printerID.ToString();
					failTable.Rows.Add(newRow);
				}
				failRepeater.DataSource = failTable;
				failRepeater.DataBind();

			}
		}

		private void Display_InstallResult()
		{
			Setup_ResultTitle();
			List_Devices();
		}

		#endregion
		#region Page_Load, Page_Init, InitializeComponent

		protected void Page_Load(object sender, System.EventArgs e)
		{
			deviceDB = new DeviceDB(GS.Dsn);
			computersDB = new ComputersDB(GS.Dsn);
			
			if (!Page.IsPostBack)
			{
				if (!isValid())
				{
					Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
				}
				else
				{
					// The status lives in ViewState, so it is built once from the session ID list
					// and carried across every postback after that. A '+' separator is turned into
					// ',' so the list can be split by the constructor.
					if (InstallStatus == null)
					{
                        // int.Parse in the constructor throws on an empty entry or a non-numeric
                        // entry in the list.
                        InstallStatus = new installStatus(Convert.ToString(this.GetFromSession<String>("installPrinterIDList", false)).Replace('+', ','));
					}
				}

				displayGroups();
			}

			doneCancelUrl = getLocalRedirectUrl(Request.QueryString["installDoneCancelUrl"]);

			Setup_ProgressTitle();

			// See if this the page has had a post_back (refresh) yet
			if (Request.Form["rePost"] == null || Request.Form["repost"].ToString().Length == 0)
			{
				rePost = "true";
			}
			else
			{
				rePost = Request.Form["rePost"].ToString();

				// "true" installs one more device. "false" shows the final results. Any other
				// value only leaves the progress title in place.
				if (rePost.Equals("true"))
				{
					Handle_Progress();
				}
				if (rePost.Equals("false"))
				{
					Display_InstallResult();
				}
			}
			Page.DataBind();

		}
		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
		/// <summary>
		/// Returns the URL unchanged only if it is an http or https URL on the current host, or a
		/// relative path with no scheme, no "//" prefix and no leading backslash form. Anything
		/// else becomes the home page. A null or empty input is returned as is.
		/// </summary>
		private string getLocalRedirectUrl(string url)
		{
			if (String.IsNullOrEmpty(url))
			{
				return url;
			}
			// Leading whitespace is trimmed before the checks, so a padded scheme or "//" is still
			// caught.
			string candidate = url.TrimStart();
			Uri uri;
			if (Uri.TryCreate(candidate, UriKind.Absolute, out uri))
			{
				if ((uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) &&
					String.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase))
				{
					return url;
				}
			}
			else if (candidate.IndexOf(':') < 0 && !candidate.StartsWith("//") && !candidate.StartsWith("/\\") && !candidate.StartsWith("\\"))
			{
				return url;
			}
			return this.Page.ResolveUrl("~/home.aspx");
		}
		private void InitializeComponent()
		{
		}

		#endregion
	}
}
