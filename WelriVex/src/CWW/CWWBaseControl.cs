using System;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Linq;
using Microsoft.Security.Application;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;
using Obrefen.Scheduler;
using Obrefen.Net.Address;



using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;


namespace Obrefen.CWW
{
	/// <summary>
	/// A base class for all CWW user controls to use that contains some common meembers.
	/// </summary>
	public class CWWBaseControl : System.Web.UI.UserControl, ILangInfo
	{
		// The language ID from the encrypted cookie CWWLanguage or the system.web.globalization settings in web.config.
		//
		protected string				m_langid;
		
		// The subsidiary language Id from System.web.globalization settings in web.config.
		//
		protected string				m_langsubid;

		// The communication system running under the IIS process.
		//
		protected Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem	mCommunicationSystem;

		// A singleton instance to the global settings.
		//
		protected Obrefen.CWW.CWWLib.GlobalSettings		m_gs;

		// The current language object.
		//
		protected LanguageDictionaryChild				m_langobject;

		// The current groupID if any.
		//
		protected string				m_groupid;

		//Device Group filter if any
		protected string				m_groupfilter;

		// The current serverID if any.
		//
		protected string					m_serverid;

		// The current printerID if any.
		//
		protected int                   m_printerID;

		protected List<int> m_listPrinterID;

		// The current config set ID if any.
		//
		protected string			m_ConfigSetID;

		// The current type of the selected configset i.e. Discovery or Configuration
		//
		protected string			m_ConfigSetTypeID;

		// configset task ID used by several pages.
		//
		protected string			m_ConfigSetTaskID;

		// The name of the selected server. Cached so we do not have to retreive this value from the database all the time.
		//
		protected string				m_serverName;

		// The current directory ID for SNMP Directory List
		protected string				m_directoryid;

		// format the selected columns into "col1","col2", for device list
		//
		protected string				m_selectCols;

		// format the selected columns into "col1","col2", for computer list
		//
		protected string				m_selectColsComputers;

		// format the selected columns into "col1","col2", for reports list
		//
		protected string				m_selectColsReports;

		// format the selected columns into "col1","col2", for AMRTrxLog list
		//
		protected string				m_selectColsAMRTrxLog;

		// A list of custom credential names that are not connected to a username,password variable in the device.
		//
		protected string				m_disabledCustColumns;

		// The computer group ID if any.
		protected string				m_strComputersGroupID;

		// The computer group name if any.
		protected string				m_strComputersGroupName;

		// The domain ID if any.
		protected string				m_strDomainID;

		// The domain name if any.
		protected string				m_strDomainName;

		// The computer ID if any.
		protected string				m_strComputerID;

		// The computer name if any.
		protected string				m_strComputerName;

		//Selected DiscoveryMethod for which Communication History is to be shown.
		protected int m_discoveryMethodPK;

		protected string m_defserverid;
		protected string m_defdirectoryid;
		protected string m_defstrDomainID;
		protected string m_defstrComputerID;

		//
		// The following two properties are the official exposure for error handling, all the derived page classes will
		// be able to set the HasError and they will be able to set it, this is to be used by all the customized master pages.
		//
		/// <summary>
		/// Accessor to tell whether an base class has error or not.
		/// </summary>
		public virtual bool HasError
		{
			get;
			set;
		}

		/// <summary>
		/// Accessor to return the current language.
		/// </summary>
		public string LangID {
			get { return m_langid; }
		}

		/// <summary>
		/// Accessor to return the current sub-language.
		/// </summary>
		public string LangSubID {
			get { return m_langsubid; }
		}

		/// <summary>
		/// Accessor to return the current language object.
		/// </summary>
		public LanguageDictionaryChild LangObject {
			get { return m_langobject; }
		}

		// The singleton to the global settings.
		//
		public Obrefen.CWW.CWWLib.GlobalSettings	GS
		{ 
			get { return m_gs; }
		}

		/// <summary>
		/// The database connection string.
		/// </summary>
		public string Dsn
		{
			get { 
				// The singleton might be null because we are just starting up.
				//
				if (m_gs != null) {
					return m_gs.Dsn;
				}
				// In case we did not populate the Dsn.
				//
				return "";
			}
		}

		/// <summary>
		/// The selected group ID.
		/// </summary>
		public string GroupID {
			set { m_groupid = value; }
			get { return m_groupid; }
		}

		/// <summary>
		/// Device Group Filter: if nothing was selected by the user "ALL_DISCOVERY_GROUP" else 
		/// the properties of the selected group will be saved.
		/// (This is saved in the session in the case of report summary else query string).
		/// </summary>
		public string GroupFilter
		{
			set { m_groupfilter = value; }
			get { return m_groupfilter; }
		}

		/// <summary>
		/// Return the int value of the group ID.
		/// </summary>
		public int GroupID_int
		{
			// This throws if GroupID is null or not numeric. Init guarantees a value only when
			// neither groupID nor ServerID was supplied, or when groupID was parsed.
			get { return int.Parse(m_groupid); }
		}

			
		/// <summary>
		/// The selected config set ID.
		/// </summary>
		public string ConfigSetID {
			set { m_ConfigSetID = value; }
			get { return m_ConfigSetID; }
		}

		/// <summary>
		/// Return the int value of the config set ID.
		/// </summary>
		public int ConfigSetID_int
		{
			// This throws for Guid-style config set IDs. It is valid only for discovery config
			// sets, which use numeric IDs.
			get { return int.Parse(m_ConfigSetID); }
		}

		/// <summary>
		/// The selected Configset Type ID.
		/// </summary>
		public string ConfigSetTypeID {
			set { m_ConfigSetTypeID = value; }
			get { return m_ConfigSetTypeID; }
		}

        /// <summary>
        /// The selected configset task ID.
        /// </summary>
        public string ConfigSetTaskID
        {
            set { m_ConfigSetTaskID = value; }
            get { return m_ConfigSetTaskID; }
        }

         /// <summary>
        /// Returns the selected ConfigSet type as int.
        /// </summary>
        public int ConfigSetTypeID_int {
			get {
				// The result is -1 when the type is unset or not numeric, because TryParse writes
				// 0 on failure only when it runs.
				int i = -1;

				if (m_ConfigSetTypeID != null)
					int.TryParse(m_ConfigSetTypeID, out i);

				return i;
			}
		}

		/// <summary>
		/// The selected server or group ID.
		/// </summary>
		public string ServerID {
			set { m_serverid = value; }
			get { return m_serverid; }
		}

		/// <summary>
		/// Return the current name of the server by querying the database.
		/// </summary>
		/// <returns>The name of the server.</returns>
		public string ServerName {
			get {
				// Check if we have not set the value, if so, then look it up in the table.
				//
				if (m_serverName == null || m_serverName.Length == 0) {
					m_serverName = Common.getComputerName(m_serverid, GS);
				}
				return m_serverName;
			}
		}

		/// <summary>
		/// The selected computer groupID.
		/// </summary>
		public string ComputersGroupID
		{
			set { m_strComputersGroupID = value; }
			get { return m_strComputersGroupID; }
		}

		/// <summary>
		/// Return the name of the computer group being set by getContainerName.
		/// </summary>
		public string ComputersGroupName
		{
			get { return m_strComputersGroupName; }
		}

		/// <summary>
		/// The selected domain ID.
		/// </summary>
		public string DomainID
		{
			set { m_strDomainID = value; }
			get { return m_strDomainID; }
		}

		/// <summary>
		/// Return the name of the domain being set by getContainerName.
		/// </summary>
		public string DomainName
		{
			get { return m_strDomainName; }
		}

		/// <summary>
		/// The selected computer ID.
		/// </summary>
		public string ComputerID
		{
			set { m_strComputerID = value; }
			get { return m_strComputerID; }
		}

		/// <summary>
		/// Return the computer name.
		/// </summary>
		public string ComputerName
		{
			get
			{
				// Check if we have not set the value, if so, then look it up in the table.
				if (m_strComputerName == null || m_strComputerName.Length == 0)
					m_strComputerName = Common.getComputerName(m_strComputerID, GS);

				return m_strComputerName;
			}
		}

		public bool CWWPro
		{
			get
			{
				if (m_gs != null)
					return m_gs.CWWPro;
				else
					return false;
			}
		}

		// Return the product name.
		//
		public string ProductName
		{
			get
			{
				return Common.getProductName(GS);
			}
		}

		/// <summary>
		/// The selected directory ID.
		/// </summary>
		public string DirectoryID {
			get { return m_directoryid; }
		}

		/// <summary>
		/// The selected printer.
		/// </summary>
		public int PrinterID {
			set { m_printerID = value; }
			get { return m_printerID; }
		}

		/// <summary>
		/// discover type of Communication history
		/// 1: ICMP
		/// 2: SNMP v1.0
		/// 3: SNMP v2.0
		/// 4: SNMP v3.0
		/// 5: HTTP
		/// 6: Device Connect S/W
		/// 7: WS-Transfer
		/// 8: Email
		/// 9: WS-Discovery
		/// 10: Associated Active Devices
		/// 11: CentreWare (Standard) DCB
		/// 12: UpnP
		/// 13: OpenAPI
		/// 14: AMP in especial multicast
		/// 15: Other Entity
		/// </summary>
		public int DiscoveryMethodPK 
		{
			get { return m_discoveryMethodPK; }
			set { m_discoveryMethodPK = value ; }
		}

		// Class members
		//
		protected string				m_selectColsServer = "";

		/// <summary>
		/// Constructor.
		/// </summary>
		public CWWBaseControl()
		{
			// Always make sure we initialize the language and database connect string object variable.
			this.Init += new System.EventHandler(initMembers);
		}

		// Used to initialize all data members.
		//
		private void initMembers(object sender, EventArgs evt)
		{
			string strValue		= null;

			// The singleton to the global settings.
			m_gs			= GlobalSettings.getInstance();

			// The cast assumes the hosting page derives from CWWBasePage; any other page throws
			// InvalidCastException here during Init.
			CWWBasePage pageCallback = (CWWBasePage)this.Page;
			this.mCommunicationSystem = pageCallback.CommSystem;

			m_langid		= getLanguageID(out m_langsubid);

			// Retrieve the list of columns from the configuration files so we can build the SQL stored procedure call.
			//
			m_selectCols	= ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["selectColumns"];
			// Spaces are stripped so the list can be passed as a compact "col1,col2" string to the
			// stored procedure call.
			m_selectCols	= m_selectCols.Replace(" ", string.Empty);

			// If ADR and ServiceAssistant are enablede, then we need to retreieve the RMRD last publish date column
			if (this.GS.ADR == true && this.GS.ServiceAssistant == true)
				m_selectCols += ",ps_RMRDLastPublishDate";

			// Retrieve the list of columns from the configuration files so we can build the SQL stored procedure call.
			//
			m_selectColsServer	= ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["selectColumnsServer"];
			// A missing selectColumnsServer key makes Replace throw, and the catch turns that into
			// an empty list. The ADR column may then be appended as ",ps_RMRDLastPublishDate" with
			// a leading comma.
			try {
				m_selectColsServer	= m_selectColsServer.Replace(" ", string.Empty);
			} catch {
			// just catch the error as the string doesnt exist anymore and continue.
				m_selectColsServer = "";
			}

			// If ADR and ServiceAssistant are enablede, then we need to retreieve the RMRD last publish date column
			if (this.GS.ADR == true && this.GS.ServiceAssistant == true)
				m_selectColsServer += ",ps_RMRDLastPublishDate";

			// Retrieve the list of columns from the configuration files so we can build the SQL stored procedure call.
			//
			m_selectColsComputers	= ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["selectColumnsComputers"];

			// Retrieve the list of columns from the configuration files so we can build the SQL stored procedure call.
			//
			m_selectColsReports	= ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["selectColumnsReports"];

			// Retrieve the list of columns from the configuration files so we can build the SQL stored procedure call.
			//
			m_selectColsAMRTrxLog	= ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["selectColumnsAMRTrxLogs"];

			// The current language.
			//
			m_langobject	= LanguageDictionaryChild.getInstance();

			// Now lookup and see what group ID we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (Request.QueryString["groupID"] != null)
			{
				// int.Parse throws on a non-numeric groupID, which fails the whole Init. Parsing
				// and reformatting keeps only a plain integer string from the query.
				strValue = getValueString(int.Parse(Request.QueryString["groupID"]).ToString(), Request.Form["GroupID"]);
				// The second pass with a null default turns a null or DBNull result into "", so
				// m_groupid is never null once groupID is in the query.
				m_groupid = getValueString(strValue, null);
			}

			// Handle the group filter.
			//
			if (Request.QueryString["groupFilter"] != null)
			{
				// groupFilter is taken as-is, with no numeric parse, because it holds a filter
				// description rather than an ID.
				m_groupfilter = getValueString(getValueString(Request.QueryString["groupFilter"].ToString(), Request.Form["GroupFilter"]),null);
			}

			// Now lookup and see what server ID we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (!String.IsNullOrEmpty(Request.QueryString["ServerID"]))
			{      
				int tempID = -1;
				int tempDefid = -1;
				// The form value only supplies a fallback, so it is validated separately and kept
				// in m_defserverid.
				if (!String.IsNullOrEmpty(Request.Form["ServerID"]))
				{
					if (SecurityCommon.ValidateRequestData(out tempDefid, Request.Form["ServerID"]))
						m_defserverid = getValueString(tempDefid.ToString(), null);
						
				}
			
				if (SecurityCommon.ValidateRequestData(out tempID, Request.QueryString["ServerID"]))
					m_serverid = getValueString(getValueString(tempID.ToString(), m_defserverid), null);
			}
			// Now lookup and see what printer ID we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (Request.QueryString["printerID"] != null)
			{
				List<int> mPrinterid = new List<int>();
				// A comma-separated printerID fills m_listPrinterID and leaves m_printerID at 0. A
				// single ID sets m_printerID only. For example, "3,x,7" yields [3, 7], because
				// entries that fail validation are dropped without an error.
				if (Request.QueryString["printerID"].ToString().Contains(","))
				{
					Array.ForEach(Request.QueryString["printerID"].Split(",".ToCharArray()), 
									s=>{                                        
											int mild;
											if (SecurityCommon.ValidateRequestData(out mild, s))
											mPrinterid.Add(mild);
									} 
								);
					m_listPrinterID = mPrinterid;
				}
				else
				{
					int Id;
					if (SecurityCommon.ValidateRequestData(out Id, Request.QueryString["printerID"].ToString()))
						m_printerID = Id;
				}
			}

			// Handle the config set.
			//
			if (Request.QueryString["ConfigSetID"] != null)
			{
				int csID = -1;

				// A numeric ID marks a discovery config set and is stored directly, without the
				// form fallback. Anything else must parse as a Guid, or the constructor throws
				// FormatException.
				if (int.TryParse(Request.QueryString["ConfigSetID"], out csID)) // It is a discovery config set
				{
					m_ConfigSetID = csID.ToString();
				}
				else // It is a normal configset(guid)
				{
					// Round-tripping through Guid normalises the text to the lowercase hyphenated
					// form.
					m_ConfigSetID = new Guid(Request.QueryString["ConfigSetID"]).ToString();
					m_ConfigSetID = getValueString(getValueString(m_ConfigSetID, Request.Form["ConfigSetID"]), null);				
				}
			}

			// Handle the config set type.
			//
			if (Request.QueryString["ConfigSetTypeID"] != null)
			{
				// int.Parse throws on a non-numeric ConfigSetTypeID. ConfigSetTypeID_int uses
				// TryParse instead, so reads stay tolerant while this write is strict.
				strValue = getValueString(int.Parse(Request.QueryString["ConfigSetTypeID"]).ToString(), Request.Form["ConfigSetTypeID"]);
				m_ConfigSetTypeID = getValueString(strValue, null);
			}

			// Now lookup and see what directory we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (Request.QueryString["DirectoryID"] != null)
			{
				int tempID = -1;
				int tempDefid = -1;
				if (!String.IsNullOrEmpty(Request.Form["DirectoryID"]))
				{
					if (SecurityCommon.ValidateRequestData(out tempDefid, Request.Form["DirectoryID"]))
						m_defdirectoryid = getValueString(tempDefid.ToString(), null);
						
				}
                if (SecurityCommon.ValidateRequestData(out tempID, Request.QueryString["DirectoryID"]))
                    m_directoryid = getValueString(getValueString(tempID.ToString(), m_defdirectoryid), null);
			}

			// Default group ID on the first run.
			//
			if (m_groupid == null && m_serverid == null) {
				m_groupid = ((int)GroupIDType.All).ToString();
			}

			// Now lookup and see what computer group we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (Request.QueryString["ComputersGroupID"] != null)
			{
				string strCompGroupIDFrmForm = "";

				if (Request.Form["ComputersGroupID"] != null)
				{
					var clrContGrid = Request.Form["ComputersGroupID"];
					if (SecurityCommon.ValidateRequestData(clrContGrid, SecurityCommon.ObjectDataType.objID))
					{
						// The value was already validated as an ID, so URL-encoding leaves digits
						// unchanged, and int.Parse then normalises it. For example, "007" becomes
						// "7".
						strCompGroupIDFrmForm = int.Parse(Encoder.UrlEncode(clrContGrid)).ToString();
						strCompGroupIDFrmForm = getValueString(strCompGroupIDFrmForm, null);
					}
				}

				var from_querystring = Request.QueryString["ComputersGroupID"];
				if (SecurityCommon.ValidateRequestData(from_querystring, SecurityCommon.ObjectDataType.objID))
				{
					m_strComputersGroupID = int.Parse(Encoder.UrlEncode(from_querystring)).ToString();

					// The query value takes priority, and the form value is used as the default.
					// Here the form default is "" rather than null when it is absent.
					m_strComputersGroupID = getValueString(getValueString(m_strComputersGroupID, strCompGroupIDFrmForm), null);
				}
			}

			// The computer group name 
			m_strComputersGroupName = getContainerName(m_strComputersGroupID);

			// Now lookup and see what domain ID we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (Request.QueryString["DomainID"] != null)
			{
				int tempID = -1;
				int tempDefid = -1;
				if (!String.IsNullOrEmpty(Request.Form["DomainID"]))
				{
					if (SecurityCommon.ValidateRequestData(out tempDefid, Request.Form["DomainID"]))
						m_defstrDomainID = getValueString(tempDefid.ToString(), null);
						
				}
			
				if (SecurityCommon.ValidateRequestData(out tempID, Request.QueryString["DomainID"]))
					m_strDomainID = getValueString(getValueString(tempID.ToString(), m_defstrDomainID), null);
			}
			// The Domain name
            m_strDomainName = getContainerName(m_strDomainID);

			// Now lookup and see what computer we have selected.
			// Note that we may be in charge by an aspx control user so we should not debug error message.
			//
			if (Request.QueryString["ComputerID"] != null)
			{

				int tempID = -1;
				int tempDefid = -1;
				if (!String.IsNullOrEmpty(Request.Form["ComputerID"]))
				{
					if (SecurityCommon.ValidateRequestData(out tempDefid, Request.Form["ComputerID"]))
						m_defstrComputerID = getValueString(tempDefid.ToString(), null);
						
				}
			
				if (SecurityCommon.ValidateRequestData(out tempID, Request.QueryString["ComputerID"]))
					m_strComputerID = getValueString(getValueString(tempID.ToString(), m_defstrComputerID), null);
			}
		}

		/// <summary>
		/// Return the current user IP address.
		/// </summary>
		public string getRemoteUserAddress()
		{
			string s = Request.UserHostAddress;
			if(s == "::1")
			{
				s = "localhost";
			}
			return s;
		}

		/// <summary>
		/// Return the current user login name. We store the current user.
		/// </summary>
		public string getRemoteUserID()
		{
			return Request.ServerVariables["REMOTE_USER"];
		}

		/// <summary>
		/// Apply an old style translation.
		/// </summary>
		/// <param name="enumName">The enum name.</param>
		/// <returns>Returns a string containing the translation.</returns>
		public string getString(string enumName) {
			return LangObject.getString(this.LangID, enumName);
		}

		/// <summary>
		/// Return the translation of a given enum.
		/// </summary>
		/// <param name="enumName">The enum name.</param>
		/// <returns>The translation of the enum name in the given language.</returns>
		public string getStringUncoded(string enumName)
		{
			return LangObject.getStringUncoded(this.LangID, enumName);
		}

		/// <summary>
		/// Return the string value or empty if the column is not set as a string in DB.
		/// </summary>
		protected string getDBString(IDataReader dReader, string column) {
			// The database text is passed through the HTML sanitizer before being returned, unlike
			// getDBStringEmpty, which returns the raw value.
			return SanitizerCenter.GetSafeHtmlFragment(Common.getDBStringEmpty(dReader, column));
		}

		/// <summary>
		/// Return the string value or empty if the column is not set as a string in DB.
		/// </summary>
		protected string getDBStringEmpty(IDataReader dReader, string column)
		{
			return Common.getDBStringEmpty(dReader, column);
		}

		/// <summary>
		/// Return the Int32 value or empty if the column is not set as an Int32 in DB.
		/// </summary>
		protected Int32 getDBInt32(IDataReader dReader, string column)
		{
			return Common.getDBInt32(dReader, column);
		}

		/// <summary>
		/// Return the Int64 value or empty if the column is not set as an Int32 in DB.
		/// </summary>
		protected Int64 getDBInt64(IDataReader dReader, string column)
		{
			return Common.getDBInt64(dReader, column);
		}

		/// <summary>
		/// Return the bool value or false if the column is not set as a bit in DB.
		/// </summary>
		protected bool getDBBit(IDataReader dReader, string column)
		{
			return Common.getDBBit(dReader, column);
		}

		/// <summary>
		/// Return the date time value or minimum if the column is not set as a datetime in DB.
		/// </summary>
		/// <returns>The date value</returns>
		protected DateTime getDBDateTime(IDataReader dReader, string column)
		{
			return Common.getDBDateTime(dReader, column);
		}

		/// <summary>
		/// Return the Guid string value or an empty guid if the column is not set as a guid in DB.
		/// </summary>
		/// <returns>The GUID string value</returns>
		protected string getGuid(IDataReader dReader, string column)
		{
			return Common.getGuid(dReader, column);
		}

		/// <summary>
		/// Return the name of a given computer from the database.
		/// </summary>
		/// <param name="strCurrentComputerID">The ID whose name we are looking up.</param>
		/// <returns>The name of the computer</returns>
		public string getComputerName(string strCurrentComputerID)
		{
			return Common.getComputerName(strCurrentComputerID, GS);
		}

		/// <summary>
		/// Return the name of a given container from the database.
		/// </summary>
		/// <param name="strCurrentContainerID">Container ID whose name we are looking up.</param>
		/// <returns>The name of the container</returns>
		public string getContainerName(string strCurrentContainerID)
		{
            return Common.getContainerName(LangObject, strCurrentContainerID, GS, LangID);
		}

		/// <summary>
		/// Return the value of a string if it is not null or DBNull else clean it up and return the default value.
		/// If the default value is null, then we return an empty string "".
		/// </summary>
		/// <param name="vSource">The source string.</param>
		/// <param name="vDefault">The default string of null in which case we return empty string "".</param>
		/// <returns>Returns the approriate string.</returns>
		public string getValueString(string vSource, string vDefault)
		{
			// Default to an empty string.
			//
			return Common.getValueString(vSource, vDefault);
		}

		/// <summary>
		/// Validate EMail addresses and return the status.
		/// </summary>
		public bool ValidateEMailAddress(string strAddressToValidate)
		{
			return Common.ValidateEMailAddress(strAddressToValidate);
		}

		/// <summary>
		/// Return the set clipper of port type strings.
		/// </summary>
		/// <param name="enumPortType">The port type that we will get the proper string name associated with.</param>
		/// <returns>The string of the proper port name</returns>
		public string GetPortTypeNames(PortType enumPortType)
		{
			return Common.GetPortTypeNames(enumPortType, LangObject, LangID);
		}

		/// <summary>
		/// Return the age of the status dates from now until the past date by days, hours, minutes and seconds.
		/// </summary>
		/// <param name="pastDate">The date in the past.</param>
		/// <returns>The status age.</returns>
		public string getStatusAge(DateTime pastDate)
		{
			return Common.getStatusAge(pastDate, LangObject, LangID);
		}

		/// <summary>
		/// Get the current language ID and sub-language ID from the IIS settings or if there is a HTTP cookie with last language.
		/// </summary>
		/// <returns>The language ID</returns>
		private string getLanguageID(out string strSubLanguage)
		{
			return Common.getLanguageID(out strSubLanguage, this.Request, this.Context);
		}

		/// <summary>
		/// Convert the finishing options retrieved from the database into a string.
		/// </summary>
		/// <param name="finishingCap">Finishing options as a bitmask.</param>
		public string getFinishingString(int finishingCap)
		{
			return Finishing.ConvertFinishingOptionsToString(finishingCap, LangObject, LangID);
		}

		/// <summary>
		/// Get the string of the chassis type.
		/// </summary>
		/// <param name="ctChassisType">The chassis type.</param>
		/// <returns>The string value of the chassis type</returns>
		public string getChassisString(ChassisType ctChassisType)
		{
			return Common.getChassisString(ctChassisType, LangObject, LangID);
		}

		/// <summary>
		/// Based on the discovery method, set the appropriate flag.
		/// </summary>
		/// <param name="intDiscoveryMethod">The discovery method.</param>
		/// <returns>A string containing the name of the discovery method.</returns>
		public string getDiscoveryMethod(int intDiscoveryMethod)
		{
			return Common.getDiscoveryMethod(intDiscoveryMethod, this.GS, LangObject, LangID);
		}

        /// <summary>
        /// Return the translated name of a discovery type.
        /// </summary>
        /// <param name="intDiscoveryType">The discovery type.</param>
        /// <returns>A string containing the name of the discovery type.</returns>
        public string getDiscoveryType(int intDiscoveryType)
        {
            return Common.getDiscoveryMethodType((XrxDiscoveryConst.E_DiscoveryType)intDiscoveryType, LangObject, LangID);
        }


		/// <summary>
		/// Based on the device type, set the imaging icon.
		/// </summary>
		/// <param name="intDeviceType">The device type.</param>
		/// <returns>A string containing a device type.</returns>
		public string getDeviceType(int intDeviceType)
		{
			return Common.getDeviceType(intDeviceType, LangObject, LangID);
		}

		/// <summary>
		/// Generate an error text and add the appropriate icon so we run the error message.
		/// </summary>
		/// <param name="errMessage">The error message to use.</param>
		/// <param name="severity">The severity of the error message.</param>
		/// <returns>Return the full HTML of the error message.</returns>
		public string genErrorText(string errMessage, IconType severity = IconType.Error)
		{
			// The message is escaped before being wrapped in HTML. The app-relative icon paths are
			// then resolved so they work from pages in subfolders.
			return Common.genErrorText(SecurityCommon.Escape(errMessage), severity).Replace("~/images/okay.gif", Page.ResolveUrl("~/images/okay.gif"))
				.Replace("~/images/warning.gif", Page.ResolveUrl("~/images/warning.gif"))
				.Replace("~/images/error.gif", Page.ResolveUrl("~/images/error.gif"));
		}

		/// <summary>
		/// Generate an error (translated) text and add the appropriate icon so we run the error message.
		/// </summary>
		/// <param name="errMessage">The error message to use.</param>
		/// <param name="severity">The severity of the error message.</param>
		/// <returns>Return the full HTML of the error message.</returns>
		public string genErrorTextTranslated(string errMessage, IconType severity)
		{
			// The translated string is inserted without SecurityCommon.Escape, unlike
			// genErrorText.
			return Common.genErrorText(getString(errMessage), severity).Replace("~/images/okay.gif", Page.ResolveUrl("~/images/okay.gif")).Replace("~/images/warning.gif", Page.ResolveUrl("~/images/warning.gif")).Replace("~/images/error.gif", Page.ResolveUrl("~/images/error.gif"));
		}

		/// <summary>
		/// Convert ASCII special characters (like Hebrew for example) to their unicode values (e.g. %FF).
		/// This is done to protect against a Cross site scripting attack.
		/// </summary>
		/// <param name="strIn">The string to convert.</param>
		/// <returns>Converted string</returns>
		public string fixSpecialChars(string strIn)
		{
			return Common.fixSpecialChars(strIn);
		}

		/// <summary>
		/// Format the hop count text according to the hop count.
		/// </summary>
		protected string formatHopCount(int hopCount)
		{
			return Common.formatHopCount(hopCount, LangObject, LangID);
		}

		/// <summary>
		/// Return the disabled custom columns.
		/// </summary>
		/// <returns>the disabled custom columns</returns>
		public string getDisabledCustomColumns()
		{
			return Common.getDisabledCustomColumns(this.GS);
		}

		/// <summary>
		/// Return the enabled custom columns.
		/// </summary>
		/// <returns>the enabled custom columns</returns>
		public string getEnabledCustomColumns()
		{
            return Common.getEnabledCustomColumns(this.GS);
		}

		/// <summary>
		/// Return a copy of the scheduler if it exists.
		/// </summary>
		/// <returns>A scheduler object if we can find it, else null.</returns>
		public BradaVia getScheduler()
		{
            return Common.getScheduler(this.Page, GS, LangObject, LangID);
		}

		/// <summary>
		/// Return the unit string based on the marker unit.
		/// </summary>
		/// <param name="markerUnit">The maarker unit. 1 = tenThousandthsOfInches, 2 = micrometers, 3 = impressions, 4 = sheets, 5 = hours, 6 = thousands of feet, 7 = units, 8 = items, 9 = percent, 10 = metersX1000, 11 = other</param>
		/// <returns>The unit of measurement.</returns>
		protected string getMarkerUnitString(int markerUnit)
		{
			return Common.getMarkerUnitString(LangObject, LangID, markerUnit);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumns()
		{
            return Common.getfilterColumns(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for all COMPUTERS.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForComputers()
		{
			return Common.getfilterColumnsForComputers(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for all ConfigSet_Task.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForConfigSetTasks()
		{
			return Common.getfilterColumnsForConfigSetTasks(this.GS);
		}

		
		/// <summary>
		/// Return the list of technically selected columns, comma separated technical name for all REPORTS.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForReports()
		{
			return Common.getfilterColumnsForReports(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for all AMR TrxLog Detail&ePMR Detail Report.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForAMRTrxLog()
		{
			return Common.getfilterColumnsForAMRTrxLog(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for all Device Upgrade FILES.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForUpgradeFiles()
		{
            return Common.getfilterColumnsForUpgradeFiles(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for all Device Upgrade TASKS.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForUpgradeTasks()
		{
            return Common.getfilterColumnsForUpgradeTasks(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for DEVICE CREDENTIALS.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForDeviceBasedAccountingUsers()
		{
			return Common.getfilterColumnsForDeviceBasedAccountingUsers(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for DEVICE CREDENTIAL MAPPING.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForDeviceBasedAccountingDomainGroups()
		{
			return Common.getfilterColumnsForDeviceBasedAccountingDomainGroups(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for PRINT POLICIES.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForPrintPolicies()
		{
			return Common.getfilterColumnsForPrintPolicies(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for PRINT POLICIES CRM.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForPrintControlRules()
		{
			return Common.getfilterColumnsForPrintControlRules(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for CHARGEBACK CODES.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForChargebackCodes()
		{
			return Common.getfilterColumnsForChargebackCodes(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for DOCUMENT TYPES.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForDocumentTypes()
		{
			return Common.getfilterColumnsForDocumentTypes(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for AUTOPRINT POLICY LOG.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForPrintPolicyLog()
		{
			return Common.getfilterColumnsForPrintPolicyLog(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for Customer Groups.
		/// </summary>
		/// <returns>The list</returns>
		public string getfilterColumnsForCustomerGroups()
		{
			return Common.getfilterColumnsForCustomerGroups(this.GS);
		}

		/// <summary>
		/// Return the list of technically selected columns, comma separated for the audit log.
		/// </summary>
		/// <returns>The list</returns>
		public string getAuditLogColumns()
		{
            return Common.getAuditLogColumns(this.GS);
		}
	

		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for all Android Upgrade Tasks. 
		/// </summary>
		public string GetFilterColumnsAndroidUpgradeTasks()
		{
			return Common.GetFilterColumnsAndroidUpgradeTasks(this.GS);			
		}

		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for all Clone Printers Tasks. 
		/// </summary>
		public string GetFilterColumnsClonePrintersTasks()
		{
			return Common.GetFilterColumnsClonePrintersTasks(this.GS);			
		}

		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for all Clone Printers Files. 
		/// </summary>
		public string getfilterColumnsForClonePrintersFiles()
		{
			return Common.getfilterColumnsForClonePrintersFiles(this.GS);
		}
       
		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name.
		/// </summary>
		/// <returns>The list</returns>
		protected string getAllColumnsString()
		{
			return m_selectCols;
		}

		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name.
		/// </summary>
		/// <returns>The list</returns>
		protected string getAllColumnsStringServer()
		{
			return m_selectColsServer;
		}

		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for all computers.
		/// </summary>
		/// <returns>The list</returns>
		protected string getAllColumnsStringComputers()
		{
			return m_selectColsComputers;
		}


		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for all reports.
		/// </summary>
		/// <returns>The list</returns>
		protected string getAllColumnsStringReports()
		{
			return m_selectColsReports;
		}

		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for the AMR transaction log.
		/// </summary>
		/// <returns>The list</returns>
		protected string getAllColumnsStringAMRTrxLog()
		{
			return m_selectColsAMRTrxLog;
		}


		/// <summary>
		/// Return the list of technically selected columns, comma seperated technical name for the network summary.
		/// </summary>
		/// <returns>The list</returns>
		protected string getAllColumnsStringNetworkSummary()
		{
			// Unlike the other lists, this one is read from configuration on every call and is not
			// cached or stripped of spaces.
			return ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["selectColumnsNetworkSummary"];
		}
		
		
		/// <summary>
		/// Used to submit user changes after a Refresh. Individual controls must override this function.
		/// </summary>
		public virtual bool OnApply()
		{
			return true;
		}

		/// <summary>
		/// Return the page name.
		/// </summary>
		public string PageName
		{
			get
			{
				string pathName = Request.Path.Substring(Request.Path.LastIndexOf('/') + 1);
				if(!pathName.EndsWith(".aspx"))
				{
					// A path such as "list.aspx/extra" keeps only "list.aspx". If ".aspx" is
					// absent, IndexOf returns -1 and Substring(0, 4) keeps the first four
					// characters.
					pathName = pathName.Substring(0, pathName.IndexOf(".aspx") + 5);
				}
				return pathName;
			}
		}

		/// <summary>
		/// Write the startup script to set the cursor on a given control.
		/// </summary>
		/// <param name="control">The control to set the focus on.</param>
		public void SetFocusJS(Control control)
		{
			// Execute the JavaScript.
			//
			string scriptstr = @"

<script language='javascript'>
	function setfocus()
	{
		var ctrlFocus = document.forms[0]." + control.ClientID + @";
		if (ctrlFocus == null)
			return;

		var ctrlParent = ctrlFocus;
		var bCanFocus = true;

		while (ctrlParent != null)
		{
			if (ctrlParent.disabled == true ||
				(ctrlParent.style != null && (ctrlParent.style.visibility == 'hidden' || ctrlParent.style.display == 'none')))
			{
				bCanFocus = false;
				break;
			}

			ctrlParent = ctrlParent.parentElement;
		}

		if (bCanFocus == true)
			ctrlFocus.focus();
	}

	AddFunctionToDocumentOnLoad(setfocus);
</script>

";
            // The script key is fixed per control type, so only the first SetFocusJS call of a
            // given type during a request is registered.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "OperationNotification", scriptstr);
		}

		/// <summary>
		/// Get an object from the Session object.  If the object is null, redirect to the Home page.
		/// </summary>
		public Object SessionGetObject(string strKey)
		{
			Object temp = null;

			if (Session[strKey] == null)
			{
				// Response.Redirect(string) ends the response by default, so the null return below
				// is reached only when the redirect does not stop the thread.
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
			}
			else
			{
				temp = Session[strKey];
			}

			return temp;
		}

		/// <summary>
		/// Retrieve the wait text.
		/// </summary>
		public string getWaitText()
		{
			// The translation is decoded from HTML, so the caller must encode it again before
			// writing it into markup.
			return SecurityCommon.DecodeHTML(getString("SDE_NOW_RETRIEVING_DATA"));
		}

		public void SaveToSession(string key, object value)
		{
			// Values are wrapped in a session container. Read them back with GetFromSession or
			// ExistsInSession rather than Session[key] directly.
			Session[key] = CWWLib.SecurityCommon.SaveToSessionContainer(value);
		}

        //by default we return null since we don't want to break application flow from 3rd party developers.
		public T GetFromSession<T>(string key, bool showSessionTimeOutPage = false)
		{
		    T result = CWWLib.SecurityCommon.GetFromSessionContainer<T>(Session[key]);
		    // The redirect happens only when the caller asks for it, the value is missing and
		    // CWWPro is set. Otherwise null (or default(T)) is handed back so the caller decides.
		    // m_gs must already be set, meaning Init has run.
		    if (showSessionTimeOutPage && ((object) result == null) && (m_gs.CWWPro))
		    {
		        Response.Redirect(Page.ResolveUrl("~/SessionTimeout.aspx"));    
		    }		   
		    return result;
		}

        public bool ExistsInSession(string key)
        {
            // This checks the container's content, so a stored null counts as absent.
            return !SecurityCommon.IsSessionContainerNull(Session[key]);
        }
	}
}
