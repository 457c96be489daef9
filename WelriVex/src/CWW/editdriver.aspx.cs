/*
 * Changes the driver of a print queue. On first load it requires driverName, queueID and
 * queueServerID in the query string. It resolves the install server from queueServerID, keeps it
 * in session, creates empty DriverOptions and sets the title. The driverConfig control raises Save
 * and Cancel. Save takes the driver buckets for the requested model, checks signatures where the
 * server demands them, installs each inf or shrinkwrap bucket, then points the queue at the chosen
 * driver. Any failure redirects to editDriverError.aspx with details appended. Success and Cancel
 * both leave through returnCaller, which only follows a relative returnURL.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.DotNetLib.Print;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{

	public class editDriver : Obrefen.CWW.CWWBasePage
	{
	#region Control Handlers

		protected MasterPageTitleMainFrame MasterPage;

		protected CustomValidator errorValidator;

		/// <summary>
		/// The user control that raises the Save and Cancel events and supplies DriverOptions, the
		/// SaveFailed validator and the temp folder cleanup.
		/// </summary>
		protected driverConfig driverConfig;

		private Obrefen.DotNetLib.Print.PrintServer objXrxcInstallPrinter;

		/// <summary>
		/// Save Driver
		/// </summary>
		protected void onClick_Save()
		{
			// The modelMapModel key chooses which model's buckets are installed. Int32.Parse
			// throws if queueID is not numeric.
			string modelString = Request.QueryString["modelMapModel"];
			string queueName = getQueueName(Int32.Parse(Request.QueryString["queueID"]));
			// The error page URL is built up front, and each failure appends errorOS, driverName
			// and error parameters to it.
			string returnURL = getErrorPageURL();
			string driverName = "";
			bool isDriverSigned;
			InstallPrinter3 ipchk = new InstallPrinter3();

			DriverBuckets drv_Buckets_selCU = null;
			if (driverConfig != null)
			{
				if (driverConfig.DriverOptions != null)
				{
					drv_Buckets_selCU = driverConfig.DriverOptions[modelString];
				}
			}


			// When DriverOptions has no buckets for the model yet, they are built with
			// CreateDriverBucketsForModel.
			if (drv_Buckets_selCU == null)
			{
				if (driverConfig.DriverOptions != null)
				{
					drv_Buckets_selCU = driverConfig.DriverOptions.CreateDriverBucketsForModel(modelString, GS, LangID);
				}
			}

			DriverInfo dInfo = new DriverInfo(GS);

			// Loop through each driver bucket
			if (drv_Buckets_selCU != null)
			{
				foreach (DriverBucket drvbuc_ite in drv_Buckets_selCU)
				{
					isDriverSigned = true;
					bool installFailed = false;
					// Only check if driver is signed for inf installs on a server that requires signed drivers
					if (drvbuc_ite.InstallType.Equals("inf") && InstallServer != null)
					{
						if (InstallServer.OSRequiresSignedDrivers)
						{
							ipchk.IsDriverSigned(drvbuc_ite.InfFileName,
													drvbuc_ite.Manufacturer,
													drvbuc_ite.DriverName,
													drvbuc_ite.DriverOSType,
													out isDriverSigned);

							if (!isDriverSigned)
							{
								if (driverConfig?.SaveFailed != null)
								{
									driverConfig.SaveFailed.IsValid = false;
									driverConfig.SaveFailed.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DRIVER_INSTALLATION_SERVER"), IconType.error);
								}
								return;
							}
						}
					}

					if (drvbuc_ite.InstallType.Equals("inf") || drvbuc_ite.InstallType.Equals("shrinkwrap"))
					{
						//Install the driver

						string installServerIP = String.Empty;

						// Without an install server, an empty IP string is passed to
						// installDriver.
						if (InstallServer != null)
						{
							installServerIP = InstallServer.IPAddress;
						}

						PrintErrorType dvr_Inst_TYP_Val = dInfo.installDriver(installServerIP,
							drvbuc_ite.Manufacturer,
							drvbuc_ite.DriverName,
							drvbuc_ite.InfFileName,
							(int)drvbuc_ite.FirstOSType);

						// Only XCV_PORT_RESPONSE_SUCCESS counts as success. Any other code is
						// turned into text for the error parameter by getStringEnumFromErrorCode.
						if (dvr_Inst_TYP_Val != PrintErrorType.XCV_PORT_RESPONSE_SUCCESS)
						{
							installFailed = true;
							returnURL += "&errorOS=" + drvbuc_ite.Name + "&driverName=" + drvbuc_ite.DriverName +
										 "&error=" +
										 Common.getStringEnumFromErrorCode((int)dvr_Inst_TYP_Val, "");
						}
					}

					// The temp folder is removed before redirecting. Response.Redirect(string)
					// ends the response, so later buckets are not processed.
					if (installFailed)
					{
						this.driverConfig.Del_TempFold();
						Response.Redirect(returnURL);
					}
					//Set the driver name so that after the model map is set it can be set for the queue
					else if (!drvbuc_ite.DriverMissing)
						driverName = drvbuc_ite.DriverName;
				}
			}
			// Move on to model match
			if (driverName.Length > 0)
			{
				string installServerIP = String.Empty;

				if (InstallServer != null)
				{
					installServerIP = Convert.ToString(InstallServer.IPAddress);
				}

				PrintErrorType dvr_Updt_TYP_Val = dInfo.updateDriver(queueName, installServerIP, driverName);

				if (dvr_Updt_TYP_Val != PrintErrorType.XCV_PORT_RESPONSE_SUCCESS)
				{
					// The error parameters always report the first bucket's Name and DriverName,
					// whichever bucket supplied driverName.
					returnURL += "&errorOS=" + (drv_Buckets_selCU != null ? drv_Buckets_selCU[0].Name : string.Empty) + "&driverName=" + (drv_Buckets_selCU != null ? drv_Buckets_selCU[0].DriverName : string.Empty) + "&error=" + Common.getStringEnumFromErrorCode((int)dvr_Updt_TYP_Val, "");
					Response.Redirect(returnURL);
				}
			}


			//Delete Temp_Folder
			this.driverConfig.Del_TempFold();
			returnCaller();                                   			// Success, Return back to caller.

		}

		/// <summary>
		/// Cancel and return to caller.
		/// </summary>
		private void returnCaller()
		{
			// The raw returnURL from the query string is followed only if isLocalUrl accepts it;
			// otherwise the user goes home.
			string target = Request.QueryString["returnURL"];
			if (isLocalUrl(target))
				Response.Redirect(target);
			else
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
		}

		private static bool isLocalUrl(string url)
		{
			if (String.IsNullOrEmpty(url))
				return false;
			string trimmed = url.Trim();
			if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
				return false;
			Uri parsed;
			return Uri.TryCreate(trimmed, UriKind.Relative, out parsed);
		}

    private String getErrorPageURL()
    {
      // The ID added is the first non-empty one of ServerID, DirectoryID and GroupID, falling back
      // to the allPrinters group value.
      String returnUrl = "editDriverError.aspx?printerID=" + PrinterID.ToString();
      if (ServerID != null && ServerID.Length != 0)
        returnUrl += "&serverID=" + ServerID;
      else if (DirectoryID != null && DirectoryID.Length != 0)
        returnUrl += "&directoryID=" + DirectoryID;
      else if (GroupID != null && GroupID.Length != 0)
        returnUrl += "&groupID=" + GroupID;
      else
        returnUrl += "&groupID=" + Convert.ToInt32(GroupIDType.allPrinters).ToString();

      returnUrl += "&queueID=" + Request.QueryString["queueID"];
      // The returnURL is UrlEncoded so its own query survives inside this one. For example,
      // "a.aspx?x=1&y=2" becomes "a.aspx%3fx%3d1%26y%3d2".
      returnUrl += "&returnURL=" + Server.UrlEncode(Request.QueryString["returnURL"]);

      return returnUrl;
    }

		/// <summary>
		/// validates query string
		/// </summary>
		/// <returns></returns>
		private bool isValidQueryString()
		{
			// Each missing parameter is logged with the full query string. A false result makes
			// Page_Load redirect home.
			if (Request.QueryString["driverName"] == null)
			{
				ErrorLog.getInstance().logInfo("editDriver.aspx:\nRequest.QueryString[\"driverName\"] == null" +
											"\nRequest.QueryString = " + Request.QueryString.ToString());
				return false;
			}

			if (Request.QueryString["queueID"] == null)
			{
				ErrorLog.getInstance().logInfo("editDriver.aspx:\nRequest.QueryString[\"queueID\"] == null" +
											"\nRequest.QueryString = " + Request.QueryString.ToString());
				return false;
			}

			if (Request.QueryString["queueServerID"] == null)
			{
				ErrorLog.getInstance().logInfo("editDriver.aspx:\nRequest.QueryString[\"queueServerID\"] == null" +
											"\nRequest.QueryString = " + Request.QueryString.ToString());
				return false;
			}

			return true;
		}

		///Sets up the labels of the page
		private void Setup_Page()
		{
			//set up the titles.
			MasterPage.Title = LangObject.getString(LangID, "SDE_EDIT_DRIVER_QUEUE") +
				   ": " + this.getQueueName(Int32.Parse(Request.QueryString["queueID"]));
		}
	#endregion

	#region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      InitializeComponent();
      base.OnInit(e);
    }

    /// <summary>
    /// The Designer requires this method, do not modify the contents of this file in the code editor.
    /// </summary>
    private void InitializeComponent()
    {

    }
	#endregion

		/// <summary>
		/// Returns an empty string when no row matches. The reader is disposed by the using block.
		/// </summary>
		private string getQueueName(int queueID)
		{
			string queueName = "";
			using (IDataReader reader = new QueueDB(GS.Dsn).getByQueueID(queueID))
			{
				if (reader.Read())
					queueName = reader.GetString(reader.GetOrdinal("q_queueName"));
			}
			return queueName;
		}

		protected void Page_Load(Object sender, EventArgs e)
		{
			// Handlers are attached on every request, including postbacks, because the control
			// raises these events during postback processing.
			driverConfig.OnClickSave += new driverConfig.eventDelegate(onClick_Save);
			driverConfig.OnClickCancel += new driverConfig.eventDelegate(returnCaller);

			objXrxcInstallPrinter = new Obrefen.DotNetLib.Print.PrintServer();
			if (!Page.IsPostBack)
			{
				if (isValidQueryString())
				{
					// The server is resolved and DriverOptions reset only when the session holds
					// no install server. Later visits in the same session reuse the stored one.
					if (Session["installServer"] == null)
					{
						int id = 0;

						String message = Request.QueryString["queueServerID"].ToString();

						// If ValidateRequestData rejects queueServerID, InstallServer stays unset,
						// but DriverOptions is still created.
						if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out id, message))
							InstallServer = new InstallServer(id, GS, (LanguageDictionary)LangObject, LangID);

						driverConfig.DriverOptions = new DriverOptions();
					}

					Setup_Page();
				}
				else
				{
					Response.Redirect(Page.ResolveUrl("~/home.aspx"));
				}
			}
		}

		/// <summary>
		/// The getter loads the session value into the field once. The setter writes both the field
		/// and the session, so the server persists across requests.
		/// </summary>
		protected InstallServer InstallServer
		{
			get
			{
				if (m_installServer == null && Session["installServer"] != null)
				{
					m_installServer = Session["installServer"] as InstallServer;
				}

				return m_installServer;
			}
			set
			{
				m_installServer = value;
				Session["installServer"] = m_installServer;
			}
		}

		private InstallServer m_installServer;

	}
}
