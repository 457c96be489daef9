/*
 * Panel showing the print tracking agent on one computer: whether it is installed, its version,
 * its status, which server it reports to and whether a settings update is pending. The host calls
 * InitializeControl with a computer ID. That runs SetupJTAUI, which reads PrintAgentProperties
 * through Computers and fills the labels and icons, or calls ResetJTAUI to blank them when the
 * agent is not installed. The refresh button asks Computers to refresh the agent's status and
 * redraws on success. The configure button redirects to the configuration page with a return URL
 * and the current identifiers.
 */
namespace Obrefen.CWW
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Obrefen.Gardetra.WidgetsServerControls;
	using Obrefen.CWW.CWWLib;
	using System.Text;
	using System.Net;

	public class uc_agentProperties : CWWBaseControl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;

		protected StyledButton btnConfigAgent;
		protected StyledLabel agentInstalled;
		protected StyledLabel agentInstalledDate;
		protected StyledLabel agentInstalledVersion;
		protected StyledLabel agentStatus;
		protected System.Web.UI.WebControls.Image agentStatusImage;
		protected StyledButton btnRefreshStatus;
		protected StyledLabel agentStatusDate;
		protected StyledLabel agentReportingTo;
		protected StyledLabel agentReportingToThisServer;
		protected System.Web.UI.WebControls.Image agentInfoImage;
		protected StyledLabel agentLastHandshake;
		protected StyledLabel agentUpdatePending;
		protected System.Web.UI.WebControls.Image agentUpdatePendingImage;

	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Raises the Init event
        /// </summary>
        /// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}

		public void InitializeControl( int compID )
		{
			SetupJTAUI(compID);
		}

		public void HideControl(bool bHide)
		{
			 // Hiding the control also stops it from rendering.
			 Visible = !bHide;
		}
	
        /// <summary>
        /// User wants to configure JTA properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void btnConfigAgent_Click( System.Object sender, System.EventArgs e)
		{
            string currentID = ServerID;
            // With no server ID the control falls back on m_strComputerID.
            if (currentID == null || currentID == string.Empty)
                currentID = m_strComputerID;
			// The base URL ends in "?" and every parameter is appended with a leading "&". For
			// compID 12 the result begins "configureTrackingAgents.aspx?&returnURL=" followed by
			// the encoded current URL and "&compID=12".
			StringBuilder strURL = new StringBuilder(Page.ResolveUrl("~/Devices/Computers/configureTrackingAgents.aspx?"));
			strURL.AppendFormat("&returnURL={0}", 
				Server.UrlEncode(Request.RawUrl) );
			strURL.AppendFormat("&compID={0}", currentID );

			//append params necessary for redirect
			if( this.Request.Params["ComputerID"] != null)
				strURL.AppendFormat("&ComputerID={0}", this.Request.Params["ComputerID"]);
			// Each identifier present in the current request is passed on as received, without
			// further encoding.
			if( this.Request.Params["ComputersGroupID"] != null)
				strURL.AppendFormat("&ComputersGroupID={0}", this.Request.Params["ComputersGroupID"]);
			if( this.Request.Params["DomainID"] != null)
				strURL.AppendFormat("&DomainID={0}", this.Request.Params["DomainID"]);
			if( this.Request.Params["serverID"] != null)
				strURL.AppendFormat("&serverID={0}", this.Request.Params["serverID"]);

			Response.Redirect( strURL.ToString() );
		}

        /// <summary>
        /// User wants to refresh the status of the agent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void btnRefreshStatus_OnClick( System.Object sender, System.EventArgs e)
		{
			// A non-empty ServerName selects ServerID; otherwise ComputerID is used. int.Parse
			// throws if the chosen ID is not numeric.
			int compID = 0;
			PrintAgent agent = new Obrefen.CWW.CWWLib.PrintAgent(GS);

            string serverName = ServerName;
			if( serverName == null || serverName == string.Empty )
			{
				serverName = ComputerName;
				compID = int.Parse(ComputerID);
			}
			else
				compID = int.Parse(ServerID);

			Computers computers = new Computers(GS);
			// On failure only the status text and icon change; every other field keeps what the
			// last SetupJTAUI call showed.
			if( computers.RefreshAgentStatus(compID) == true )
				SetupJTAUI(compID);
			else
			{
				((WidgetWithSkin_Text)agentStatus).Text = LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR");
				agentStatusImage.ImageUrl = "~/images/error.gif";
			}
		}
		
		/// <summary>
		/// The tracking agent is either not installed or not configured. Disable controls
		/// and clear out whatever values are on them.
		/// </summary>
		private void ResetJTAUI()
		{
			((WidgetWithSkin_TextButton)btnConfigAgent).Enabled = false;
			((WidgetWithSkin_Text)agentInstalledDate).Text = "";
			((WidgetWithSkin_Text)agentInstalledVersion).Text = "";
			((WidgetWithSkin_Text)agentStatus).Text = "";
			// agentInstalled is not cleared here, because SetupJTAUI sets it just before calling
			// this method.
			agentStatusImage.ImageUrl = "~/images/pixel_t.gif";
			((WidgetWithSkin_Text)agentStatusDate).Text = "";
			((WidgetWithSkin_Text)agentReportingTo).Text = "";
			((WidgetWithSkin_Text)agentReportingToThisServer).Text = "";
			agentInfoImage.ImageUrl = "~/images/pixel_t.gif";
			((WidgetWithSkin_Text)agentLastHandshake).Text = "";
			((WidgetWithSkin_Text)agentUpdatePending).Text = "";
			// btnRefreshStatus is left as it is, while the configure button is disabled.
			agentUpdatePendingImage.Visible = false;
		}

		/// <summary>
		/// Given a computer id, populate this user control (uc_agentProperties) with tracking agent
		/// properties.
		/// </summary>
		/// <param name="compID">Computer ID to get JTA properties from</param>
		private void SetupJTAUI(int compID)
		{
			Computers computers = new Computers(GS);
			
			//get JTA properties
			PrintAgentProperties agentProperties = computers.getComputerAgentProperties(compID);
			// With no properties the method returns before touching any control, so whatever was
			// shown before stays.
			if (agentProperties == null)
			{
				return;
			}

			//set "Is Installed"
			if (agentProperties.AgentInstalled == PrintAgentProperties.InstallType.Yes)
				((WidgetWithSkin_Text)agentInstalled).Text = LangObject.getString(LangID,"SDE_YES");
			else if (agentProperties.AgentInstalled == PrintAgentProperties.InstallType.No)
                ((WidgetWithSkin_Text)agentInstalled).Text = LangObject.getString(LangID, "SDE_NO");
			else
				((WidgetWithSkin_Text)agentInstalled).Text = LangObject.getString(LangID, "SDE_UNKNOWN");

			//if agent not installed, clear out the state of the gui
			if (agentProperties.AgentInstalled != PrintAgentProperties.InstallType.Yes)
			{
				// Any value other than Yes, including unknown, blanks the rest of the panel after
				// the installed label has been set.
				ResetJTAUI();
				return;
			}

			//If we got this far, we know that the JTA is currently installed
			((WidgetWithSkin_TextButton)btnConfigAgent).Enabled = true;

			//Set the install date
			if (agentProperties.InstalledDate != DateTime.MinValue)
				((WidgetWithSkin_Text)agentInstalledDate).Text = agentProperties.InstalledDate.ToString();

			//Set the product version
			((WidgetWithSkin_Text)agentInstalledVersion).Text = agentProperties.ProductVersion;

			((WidgetWithSkin_Text)agentStatus).Text = agentProperties.getStatusString(LangID);
			// Any status that IsStatusGood rejects gets the error icon; a good status uses
			// pixel_t.gif.
			if (PrintAgentProperties.IsStatusGood(agentProperties.CurrentStatus) == true)
				agentStatusImage.ImageUrl = "~/images/pixel_t.gif";
			else
				agentStatusImage.ImageUrl = "~/images/error.gif";
			
			// DateTime.MinValue marks an unset time, and the label is then left unchanged, as with
			// the install date above.
			if (agentProperties.LastMonitorTime != DateTime.MinValue)
				((WidgetWithSkin_Text)agentStatusDate).Text = agentProperties.LastMonitorTime.ToString();

            string serverValue = agentProperties.ReportingServer;
			// A null ReportingServer shows unknown for both reporting fields. An empty string
			// instead shows an empty server name and skips the lookup.
			if (serverValue != null)
			{
                string reportingIP = null;
				try
				{
                    // The name is resolved by a blocking DNS lookup, and the first address appears
                    // after it as "name (address)". A lookup that throws ArgumentException or
                    // SocketException shows just the name.
                    if (string.IsNullOrEmpty(serverValue) == false)
                        reportingIP = Dns.GetHostEntry(serverValue).AddressList[0].ToString();
				}
				catch(ArgumentException)
				{
                    reportingIP = null;
				}
				catch(System.Net.Sockets.SocketException)
				{
                    reportingIP = null;
				}
				
				if(reportingIP != null)
				{
                    ((WidgetWithSkin_Text)agentReportingTo).Text = string.Format("{0} ({1})", serverValue, reportingIP);
				}
				else
				{
					((WidgetWithSkin_Text)agentReportingTo).Text = serverValue;
				}

				// okay.gif marks an agent that reports to this server, and warning.gif one that
				// reports elsewhere.
				if (agentProperties.ReportingToThisServer == true)
				{
					((WidgetWithSkin_Text)agentReportingToThisServer).Text = LangObject.getString(LangID, "SDE_YES");
					agentInfoImage.ImageUrl = "~/images/okay.gif";
				}
				else
				{
					((WidgetWithSkin_Text)agentReportingToThisServer).Text = LangObject.getString(LangID, "SDE_NO");
					agentInfoImage.ImageUrl = "~/images/warning.gif";
				}
			}
			else
			{
				((WidgetWithSkin_Text)agentReportingTo).Text = LangObject.getString(LangID, "SDE_UNKNOWN");
                ((WidgetWithSkin_Text)agentReportingToThisServer).Text = LangObject.getString(LangID, "SDE_UNKNOWN");
			}

            // For agents that IsVersion3xAgent accepts, the method stops here. The handshake and
            // update-pending fields are not filled, and the unknown-computer-name check at the end
            // is skipped, so both buttons keep their current state.
            if(agentProperties.IsVersion3xAgent())
            {
                return;
            }
			
			// Handshake and pending-update data apply only when the agent reports to this server;
			// otherwise both fields show not applicable.
			if (agentProperties.ReportingToThisServer == false)
			{
				((WidgetWithSkin_Text)agentLastHandshake).Text = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
				((WidgetWithSkin_Text)agentUpdatePending).Text = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
				agentUpdatePendingImage.Visible = false;
			}
			else
			{
				if (agentProperties.LastCommunicationTime != DateTime.MinValue)
					((WidgetWithSkin_Text)agentLastHandshake).Text = agentProperties.LastCommunicationTime.ToString();
				// The update-pending icon is visible only while PropertiesModified is true.
				if (agentProperties.PropertiesModified == true)
				{
					((WidgetWithSkin_Text)agentUpdatePending).Text = LangObject.getString(LangID, "SDE_YES");
					agentUpdatePendingImage.Visible = true;
				}
				else
				{
					((WidgetWithSkin_Text)agentUpdatePending).Text = LangObject.getString(LangID, "SDE_NO");
					agentUpdatePendingImage.Visible = false;
				}
			}

			// if the computer name is unknown disable the Configure agent button
			// and the Refresh Status button.
			if (agentProperties.ComputerNameIsUnknown == true)
			{
				((WidgetWithSkin_TextButton)btnConfigAgent).Enabled = false;
				((WidgetWithSkin_TextButton)btnRefreshStatus).Enabled = false;
			}
		}
	}
}
