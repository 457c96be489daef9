using System;
using System.IO;
using System.Collections;
using System.DirectoryServices;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data;
using ADFF = CaldaNex.Process.ADFF;
using System.Threading;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// this class is used to encapsulate Group_NotifyProfiles and Server_NotifyProfiles
	/// </summary>
#pragma warning disable CA2229
	public class AlertThresholdItem : Base
	{
		#region Properties

		public long AlertThresholdID;
		public int ItemID;
		public AlertThresholdType Type;

		public bool EmailEnabled;
		public bool EmailProcessed;

		public bool HelpDeskEnabled;
		public bool HelpDeskProcessed;
		public bool HelpDeskProcessing;

		public int GroupID ;
		public int ServerID ;
		public int DirectoryID ;

		public DateTime StatusDate;
		public UInt64 StatusBits = 0;
		public UInt64 StatusMask = 0;

		public string LangID       ;
		public string ProfileName  = "";
		public string SelectedColumns  = "";
		public string XAMColumns  = "";

		public string EmailAddresses;
        public string EmailCustomSubject = "";
		public bool   EmailAutomaticSubject;
		public int CustomNoteType = 0;
		public string CustomBody = "";

		public int HelpDeskCategoryID;
		public int HelpDeskSubCategoryID;
		public int HelpDeskSubSubCategoryID;
		public bool HelpDeskUpdateIncident = false;
		public long HelpDeskIncidentExportID;

		public UInt64 SuppliesStatusMask = 0;
		public UInt64 SuppliesStatusBits = 0;

		public bool Deleted = false;

		public string MACAddress;
		public string PrinterGUID;
		public int ProfileID = 0;
		public bool EmailUpdate;
		private string containerName;

		public DateTime? TrailingEdgeStatusDate = null;
		public int HiddenGroupID = -1;

        public string AlertFilterID = null;
        public AlertFilterBusiness.AlertFilterOperator AlertFilterOperator;

        public bool isRemoteAlertProfile = false;

        public bool PopupsEnabled = false;
        public bool PopupsProcessed = false;
		#endregion

		#region constructors
		[Obsolete("Don't use AlertThresholdItem(); use AlertThresholdItem( GlobalSettings GS ) instead")]
		public AlertThresholdItem()
		{}

		public AlertThresholdItem(IGlobalSettings GS) : base(GS)
		{
		}

		public AlertThresholdItem(IGlobalSettings GS, IDataReader dReader, AlertThresholdType alertThresholdType) : base(GS)
		{
			this.AlertThresholdID	    = getDBInt64(dReader, "at_alertThresholdID");
			this.ItemID				    = getDBInt32(dReader, "at_itemID");
			this.Type				    = (AlertThresholdType)getDBInt32(dReader, "at_type");
			
			string strPrefix;
			
			// The prefix comes from the caller's alertThresholdType, not from the at_type column.
			// It selects the group, server or directory profile columns. Columns starting with at_
			// come from the threshold row and are read for every type.
			if (alertThresholdType == AlertThresholdType.Group)
			{
				strPrefix = "gnp_";
			}
			else if (alertThresholdType == AlertThresholdType.Server)				
			{
				strPrefix = "snp_";
			}
			else //Directory Alerts
			{
				strPrefix = "dnp_";
			}

			// Enabled flags come from the profile, and processed flags come from the threshold
			// row.
			this.EmailEnabled		= getDBBit  (dReader, strPrefix + "emailEnabled");
			this.EmailProcessed		= getDBBit  (dReader, "at_emailProcessed");
			this.EmailUpdate		= getDBBit  (dReader, "at_emailUpdate");

			this.HelpDeskEnabled	= getDBBit  (dReader, strPrefix + "helpDeskEnabled");
			this.HelpDeskProcessed	= getDBBit  (dReader, "at_helpDeskProcessed");
			this.HelpDeskProcessing	= getDBBit  (dReader, "at_helpDeskProcessing");

			// Supply masks, hidden group, alert filter and popups exist only for group profiles.
			// For other types they keep their field defaults.
			if (alertThresholdType == AlertThresholdType.Group )
			{
				this.GroupID				    = getDBInt32(dReader,"gnp_groupID");
				this.SuppliesStatusMask		    = (UInt64) getDBInt64(dReader,"gnp_suppliesStatusMask");
				this.SuppliesStatusBits		    = (UInt64) getDBInt64(dReader,"at_changedSuppliesStatusBits");
			}
			else if(alertThresholdType == AlertThresholdType.Server)
			{
				this.ServerID  = getDBInt32(dReader,"snp_serverID");
			}
			else if(alertThresholdType == AlertThresholdType.Directory)
			{
				this.DirectoryID  = getDBInt32(dReader,"dnp_directoryID");
			}
			
			this.StatusDate		= getDBDateTime(dReader, "at_originalStatusDate");
			// The signed database value is cast to UInt64, so a negative stored value keeps its
			// bit pattern. For example, -1 becomes 0xFFFFFFFFFFFFFFFF.
			this.StatusBits		= (UInt64) getDBInt64(dReader, "at_changedStatusBits");		
			this.StatusMask		= (UInt64) getDBInt64(dReader, strPrefix + "statusMask");

			this.LangID					    = getDBString(dReader, strPrefix + "langID");
			this.ProfileName				= getDBString(dReader, strPrefix + "displayName");
			this.SelectedColumns			= getDBString(dReader, strPrefix + "selectedColumns");
			this.XAMColumns					= getDBString(dReader, strPrefix + "xamColumns");
			
			this.EmailAddresses				= getDBString(dReader, strPrefix + "emailAddresses");
			this.EmailAutomaticSubject		= getDBBit	 (dReader, strPrefix + "automaticSubject");
			
			// With an automatic subject, the custom subject column is not read and
			// EmailCustomSubject stays "".
			if (!this.EmailAutomaticSubject)
				this.EmailCustomSubject		= getDBStringEmpty(dReader, strPrefix + "customSubjectText");
			
			this.CustomNoteType				= getDBInt32(dReader, strPrefix + "customNoteType");
			
			// A CustomNoteType of 0 means no custom body is read, so CustomBody stays "".
			if (this.CustomNoteType != 0)
				this.CustomBody				= getDBStringEmpty(dReader, strPrefix + "customBodyText");
			
			
			this.HelpDeskCategoryID			= getDBInt32 (dReader, strPrefix + "helpDeskCategoryID");
			this.HelpDeskSubCategoryID		= getDBInt32 (dReader, strPrefix + "helpDeskSubCategoryID");
			this.HelpDeskSubSubCategoryID	= getDBInt32 (dReader, strPrefix+ "helpDeskSubSubCategoryID");

			this.ProfileID =  getDBInt32 (dReader, strPrefix + "profileID");
			
			if (alertThresholdType == AlertThresholdType.Group) 
			{
				this.HiddenGroupID = Common.getDBInt32 (dReader, "gnp_HiddenGroupID");
                this.AlertFilterID = Common.getDBString(dReader, "gnp_alertFilterGuid");
                this.AlertFilterOperator = (AlertFilterBusiness.AlertFilterOperator) Common.getDBInt32(dReader, "gnp_alertFilterOperator");
                this.PopupsEnabled = Common.getDBBit(dReader, "gnp_popupsEnabled");
                this.PopupsProcessed = Common.getDBBit(dReader, "at_popupProcessed");
			}

            this.TrailingEdgeStatusDate = getNullableDBDateTime(dReader, "at_trailingEdgeStatusDate");
		}
		#endregion

		#region member functions

		public string ContainerName
		{
			// GetContainerName never returns null, so the lookup runs at most once, even when it
			// finds nothing and returns "".
			get { return containerName ?? (containerName = GetContainerName()); }
		}

		//private

		/// <summary>
		/// Gets the container name: [Scope: Group/Server/Directory  ContainerName: GroupName/HostName/DomainName]
		/// </summary>
		private string GetContainerName()
		{
			string containerName = "";

			if (this.Type == AlertThresholdType.Group)
			{
				GroupDB groupDB = new GroupDB(this.Dsn);
				containerName = groupDB.getGroupNameByID(this.GroupID);

			}
			else if(this.Type == AlertThresholdType.Server)
			{			
				ComputersDB computersDB = new ComputersDB(this.Dsn);
				containerName = computersDB.getComputerNameByID(this.ServerID);
			
			}
			else if (this.Type == AlertThresholdType.Directory)
			{
				DomainsDB domainsDB = new DomainsDB(this.Dsn);
				containerName = domainsDB.getDomainNameByID(this.DirectoryID); 
			
			}

			if (containerName == null)
				containerName = "";

			return containerName;
		}

		public void UpdateEmailProcessed(bool emailProcessed)
		{
			EmailProcessed = emailProcessed;
			AlertThresholdDB alertThresholdDB = new AlertThresholdDB(this.GS.Dsn);	

			alertThresholdDB.UpdateEmailProcessed(this.AlertThresholdID, this.EmailProcessed);			
		}

        public void UpdatePopupProcessed(bool popupProcessed)
        {
            this.PopupsProcessed = popupProcessed;
            AlertThresholdDB alertThresholdDB = new AlertThresholdDB(this.GS.Dsn);

            alertThresholdDB.UpdatePopupProcessed(this.AlertThresholdID, this.PopupsProcessed);
        }

		public void UpdateHelpDeskProcessing(bool helpdeskProcessing)
		{
			HelpDeskProcessing = helpdeskProcessing;
			
			// Any finalizer is held off while help-desk processing is in progress and is
			// registered again when processing ends.
			if (helpdeskProcessing)
				GC.SuppressFinalize(this);
			else
				GC.ReRegisterForFinalize(this);

			AlertThresholdDB alertThresholdDB = new AlertThresholdDB(this.GS.Dsn);	

			alertThresholdDB.UpdateHelpDeskProcessing(this.AlertThresholdID ,this.HelpDeskProcessing);
		}

		public void UpdateHelpDeskProcessed(bool helpdeskProcessed)
		{
			HelpDeskProcessed = helpdeskProcessed;
			AlertThresholdDB alertThresholdDB = new AlertThresholdDB(this.GS.Dsn);	

			alertThresholdDB.UpdateHelpDeskProcessed(this.AlertThresholdID, this.HelpDeskProcessed);
		}

		public void Delete()
		{
			if (Deleted) // clean up only once, because alert threshold can be used several times
				return; 
			
			AlertThresholdDB alertThresholdDB = new AlertThresholdDB(this.GS.Dsn);		

			//In the rare instance that this alert threshold is waiting for the next iteration
			//of the helpdesk incident thread to be processed, skip deleting it.
			if (this.HelpDeskProcessed && ! this.EmailProcessed)
			{
				alertThresholdDB.UpdateEmailProcessed(this.AlertThresholdID, true);
			}
			else if (! this.HelpDeskProcessing)
			{
				alertThresholdDB.Delete(this.AlertThresholdID);
			}

			// The flag is set in every branch, including when the row was kept, so later calls do
			// nothing.
			this.Deleted = true;
			}
	
		public int PrinterID {
			get {
				// Zero means "not yet looked up", so a lookup that returns 0 is repeated on every
				// access.
				if (printerID == 0) {
					printerID = GetPrinterIDFromItemId(this.ItemID, this.Type);
				}
				return printerID;
			}
		}


		/// <summary>
		/// Returns the printer ID if the alert threshold is for a device
		/// </summary>
		/// <param name="intItemID"></param>
		/// <param name="alertThresholdType"></param>
		/// <returns></returns>
		private int GetPrinterIDFromItemId(int intItemID, AlertThresholdType alertThresholdType)
		{
			int printerID = 0;

			QueueDB queueDB = new QueueDB(this.GS.Dsn);

			// For group thresholds ItemID is the printer ID. For server and directory thresholds
			// it is a queue ID that must be resolved.
			if (alertThresholdType == AlertThresholdType.Group)
			{
				printerID = intItemID;
			}
			else if (alertThresholdType == AlertThresholdType.Server)
			{
				printerID = queueDB.getPrinterIDIDByQueueID(intItemID);
			}
			else
			{
				printerID = queueDB.getPrinterIDIDByQueueID(intItemID);
			}
			return printerID;

		}

		/// <summary>
		/// Returns the queue ID if the alert is for a device, else 0
		/// </summary>
		public int QueueID {
			get {
				// Zero is the "not loaded" marker, so group thresholds, whose queue ID is always
				// 0, call getQueueID on every access.
				if (queueID == 0) {
					queueID = getQueueID(out queueStatus);
				}
				return queueID;
			}
		}

		/// <summary>
		/// Returns the queue status if the alert is for a device, else 0
		/// </summary>
		public long QueueStatus {
			get {
				// Shares the queueID marker with QueueID. Once either property has loaded a
				// nonzero ID, the cached status is returned without rereading the queue.
				if (queueID == 0) {
					queueID = getQueueID(out queueStatus);
				}
				return queueStatus;
			}
		}

		private int getQueueID( out long lngQueueStatus)
		{
			int queueID = 0;
			lngQueueStatus = 0;

			QueueDB queueDB = new QueueDB(this.GS.Dsn);

			if (Type == AlertThresholdType.Group)
			{
				queueID = 0;
				lngQueueStatus = 0;
			}
			else if (Type == AlertThresholdType.Server)
			{
				// This is because the queueID will be saved in itemID column when Type = Server
				queueID = ItemID;
				
				using (IDataReader dReader = queueDB.getByQueueIDNoLock(this.ItemID))
				{
					// If no queue row exists, the status stays 0 while the queue ID is still
					// returned.
					if (dReader.Read())
					{
						lngQueueStatus = getDBInt64(dReader, "q_statusID");
					}
				}
			}
			else
			{
				queueID = ItemID;
				using (IDataReader dReader = queueDB.getByQueueIDNoLock(this.ItemID))
				{
                    if (dReader.Read())
                    {
                        lngQueueStatus = getDBInt64(dReader, "q_statusID");
                    }
                }
			}
			return queueID;
	}

		public static bool operator == (AlertThresholdItem a, AlertThresholdItem b)
		{
			// Only ItemID and Type are compared, so two thresholds with different
			// AlertThresholdIDs on the same item and type are equal. Both operands must be
			// non-null.
			if (a.ItemID == b.ItemID && a.Type == b.Type)
				return true;
			else
				return false;
	}

		public static bool operator != (AlertThresholdItem a, AlertThresholdItem b)
		{
			return (!(a == b));
	}

		/// <summary>
		/// Returns a string containing the statuses for which an email will be sent.
		/// </summary>
		private string m_statusToAlert = "";

		public string StatusToAlert {
			get {
				// An empty result is not cached, so a threshold with no matching statuses is
				// recomputed on each access.
				if (m_statusToAlert.Length == 0) {
					m_statusToAlert = GetStatusToAlert(this.Type, this.StatusBits, this.StatusMask,
														this.SuppliesStatusBits, this.SuppliesStatusMask, this.LangObject, this.LangID, this.GS);
				}
				return m_statusToAlert;
			}
		}

		public static string GetStatusToAlert(AlertThresholdType alertThresholdType
												, UInt64 ulng_AlertThreshold_ChangedStatusBits
												, UInt64 ulng_NotifyProfile_StatusMask
												, UInt64 ulng_AlertThreshold_ChangedSuppliesStatusBits
												, UInt64 ulng_NotifyProfile_SuppliesStatusMask
												, LanguageDictionary LangObject
												, string LangID
												, IGlobalSettings GS)
		{

			string ret = "";
			// Only changed bits that the profile also watches are reported. For example, changed
			// 0b0110 with mask 0b0011 gives 0b0010.
			UInt64 aggregatedStatusBits = ulng_AlertThreshold_ChangedStatusBits & ulng_NotifyProfile_StatusMask;
			UInt64 aggregatedSuppliesStatusBits = ulng_AlertThreshold_ChangedSuppliesStatusBits & ulng_NotifyProfile_SuppliesStatusMask;
			ArrayList notifyProfileStatuses = new ArrayList();

			if (alertThresholdType == AlertThresholdType.Group)
			{
				// In the default unchecked context, masks above long.MaxValue turn negative in
				// this cast while keeping the same bits.
				notifyProfileStatuses = errorCode.getDeviceEmailAlertList((long)aggregatedStatusBits, LangObject, LangID, GS);
				// The supply checks test the bits filtered by the profile's supplies mask; the
				// detailed-alert check tests the raw changed bits.
				if ((aggregatedSuppliesStatusBits & (UInt64)ExtendedStatusMasks.MARKERSUPPLIESBITSMASK) != 0)
				{
					notifyProfileStatuses.Add(LangObject.getString(LangID, "SDE_TONER_ALERT_ADVANCED"));
				}
				if ((aggregatedSuppliesStatusBits & (UInt64)ExtendedStatusMasks.ALERTGENERATEDBITSMASK) != 0)
				{
					notifyProfileStatuses.Add(LangObject.getString(LangID, "SDE_EXTENDED_STATUS_ALERTS"));
				}
				if ((ulng_AlertThreshold_ChangedStatusBits & 17592186044416UL) != 0)
				{
					notifyProfileStatuses.Add(LangObject.getString(LangID, "SDE_DETAILED_DEVICE_ALERTS"));
				}
			}
			else
				notifyProfileStatuses = errorCode.getQueueEmailAlertList((long)aggregatedStatusBits, LangObject, LangID);

			// Each entry is followed by a comma and the last comma is trimmed afterwards. For
			// example, "A","B" becomes "A,B," and then "A,B". An empty list yields "".
			for (int i = 0; i < notifyProfileStatuses.Count; i++)
			{
				ret = ret + notifyProfileStatuses[i].ToString() + ",";
			}
			if (notifyProfileStatuses.Count > 0)
			{
				ret = ret.Substring(0, ret.LastIndexOf(","));
			}

			return ret;
		}
			

		private DataTable m_printerData;

		public DataTable PrinterData {
			get {
				// The same table is returned on every access, so rows added by one caller are seen
				// by all later callers.
				if (m_printerData == null) {
					m_printerData = new DataTable();
					m_printerData.Columns.Add("FieldName", typeof(string));
					m_printerData.Columns.Add("Value", typeof(string));
					m_printerData.Columns.Add("IsDate", typeof(bool));
					m_printerData.Columns.Add("IsEmailOnly", typeof(bool));
				}
				return m_printerData;
			}
		}

		public ManualResetEvent XAMCommunicationEvent;

		private int printerID = 0;
		private int queueID = 0;
		private long queueStatus = 0;
#pragma warning restore
		#endregion
	}
}
