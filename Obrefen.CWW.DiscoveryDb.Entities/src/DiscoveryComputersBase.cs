using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{

	#region DiscoveryComputersBase Events handler.

	/// <summary>
	///  The delegate for handling DiscoveryComputers events.
	/// </summary>
	public delegate void DiscoveryComputersEventHandler(object sender, DiscoveryComputersEventArgs e);
	#endregion
	
	/// <summary>
	///		Provides a strong-typed unit of work for working with the DiscoveryComputers table.
	/// </summary>
	[Serializable()]
	[System.ComponentModel.DataObject()]
	[System.CLSCompliant(true)]
	public abstract class DiscoveryComputersBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<DiscoveryComputersKey>, System.IComparable, ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, IDisposable, System.ComponentModel.INotifyPropertyChanged
	{		

		#region Variable Declarations
        /// <summary>
        /// the value of the current instance 
        /// </summary>
        private DiscoveryComputersEntityData entityData;
        
		/// <summary>
        /// the original value of the current instance 
		/// </summary>
        private DiscoveryComputersEntityData _originalData;
        
		/// <summary>
        /// the transactional value of the current instance 
		/// </summary>
        private DiscoveryComputersEntityData backupData;

		/// <summary>
		/// acts as the key for an entity in second level cache
		/// </summary>
		private string entityTrackingKey;		
		
		/// <summary>
		/// Parent collection that contains this instance
		/// </summary>
		[System.NonSerialized]
		private TList<DiscoveryComputers> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, backupData holds the
		/// snapshot and parent notifications are held back.
		/// </summary>
		private bool inTxn;

		/// <summary>
		/// ComputerDomains._co_DomNameCurrentSource
		/// </summary>
		private ComputerDomains _co_DomNameCurrentSource; 

		/// <summary>
		/// DeviceTypes._co_DevTypeSource
		/// </summary>
		private DeviceTypes _co_DevTypeSource; 

		/// <summary>
		/// ComputerOSTypes._co_OSTypeIDSource
		/// </summary>
		private ComputerOSTypes _co_OSTypeIDSource; 

		private System.ComponentModel.ISite _site;

		#endregion
		
		#region Events
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		[field: System.NonSerialized] 
		public event DiscoveryComputersEventHandler ColumnChanging;

		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>
		[field: System.NonSerialized] 
		public event DiscoveryComputersEventHandler ColumnChanged;

        #endregion

        #region Constructors
        /// <summary>
		///		Initializes a new instance of the <see cref="DiscoveryComputersBase"/> class.
		/// </summary>
		public DiscoveryComputersBase()
		{
			// Every instance starts with working data and no edit snapshot. The original snapshot
			// stays unset until AcceptChanges runs.
			entityData = new DiscoveryComputersEntityData();
			backupData = null;
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscoveryComputersBase"/> class with default primary key.
        /// </summary>
        /// <param name="discoveryComputersCo_CompUID">     of CompUID</param>
        /// <param name="discoveryComputersCo_DomNameCurrent"> of DomNameCurrent</param>
        /// <param name="discoveryComputersCo_DomNamePrevious"> of DomNamePrevious</param>
        /// <param name="discoveryComputersCo_CompNameCurrent">     of CompNameCurrent</param>
        /// <param name="discoveryComputersCo_CompNamePrevious"> of CompNamePrevious</param>
        /// <param name="discoveryComputersCo_NameDNS"> of NameDNS</param>
        /// <param name="discoveryComputersCo_NameActiveDirectory"> of NameActiveDirectory</param>
        /// <param name="discoveryComputersCo_HasBeenImported">     of HasBeenImported</param>
        /// <param name="discoveryComputersCo_BasicDataStatusCode">     of BasicDataStatusCode</param>
        /// <param name="discoveryComputersCo_DetailDataStatusCode"> of DetailDataStatusCode</param>
        /// <param name="discoveryComputersCo_InMasterBrowserList"> of InMasterBrowserList</param>
        /// <param name="discoveryComputersCo_ICMPPingState"> of ICMPPingState</param>
        /// <param name="discoveryComputersCo_BestIPAddress"> of BestIPAddress</param>
        /// <param name="discoveryComputersCo_BestMACAddress"> of BestMACAddress</param>
        /// <param name="discoveryComputersCo_OSTypeID">    of OSTypeID</param>
        /// <param name="discoveryComputersCo_OSVersion">   of OSVersion</param>
        /// <param name="discoveryComputersCo_OSBuildNumber">   of OSBuildNumber</param>
        /// <param name="discoveryComputersCo_OSComment">   of OSComment</param>
        /// <param name="discoveryComputersCo_OSManufacturer">  of OSManufacturer</param>
        /// <param name="discoveryComputersCo_OSSerialNumber">  of OSSerialNumber</param>
        /// <param name="discoveryComputersCo_OSServicePackLevel">  of OSServicePackLevel</param>
        /// <param name="discoveryComputersCo_OSOwnerName"> of OSOwnerName</param>
        /// <param name="discoveryComputersCo_OSTimeZone">  of OSTimeZone</param>
        /// <param name="discoveryComputersCo_CPUNumberOfProcessors">   of CPUNumberOfProcessors</param>
        /// <param name="discoveryComputersCo_CPUType"> of CPUType</param>
        /// <param name="discoveryComputersCo_CPUSpeedMhz"> of CPUSpeedMhz</param>
        /// <param name="discoveryComputersCo_CPULoadPercent">  of CPULoadPercent</param>
        /// <param name="discoveryComputersCo_DevType"> of DevType</param>
        /// <param name="discoveryComputersCo_DevSerialNumber"> of DevSerialNumber</param>
        /// <param name="discoveryComputersCo_DevManufacturer"> of DevManufacturer</param>
        /// <param name="discoveryComputersCo_DevModel">    of DevModel</param>
        /// <param name="discoveryComputersCo_DevChassisTypeBitField">  of DevChassisTypeBitField</param>
        /// <param name="discoveryComputersCo_DevBIOSVersion">  of DevBIOSVersion</param>
        /// <param name="discoveryComputersCo_PhysMemTotalMB">  of PhysMemTotalMB</param>
        /// <param name="discoveryComputersCo_PhysMemFreeMB">   of PhysMemFreeMB</param>
        /// <param name="discoveryComputersCo_HDiskTotalMB">    of HDiskTotalMB</param>
        /// <param name="discoveryComputersCo_HDiskFreeMB"> of HDiskFreeMB</param>
        /// <param name="discoveryComputersCo_HDiskSpoolerFreeMB">  of HDiskSpoolerFreeMB</param>
        /// <param name="discoveryComputersCo_DiscoveryDate">   of DiscoveryDate</param>
        /// <param name="discoveryComputersCo_BasicAttemptTime">    of BasicAttemptTime</param>
        /// <param name="discoveryComputersCo_BasicFetchTime">  of BasicFetchTime</param>
        /// <param name="discoveryComputersCo_DetailAttemptTime">   of DetailAttemptTime</param>
        /// <param name="discoveryComputersCo_DetailFetchTime"> of DetailFetchTime</param>
        /// <param name="discoveryComputersCo_CwwVersion">  of CwwVersion</param>
        /// <param name="discoveryComputersCo_OSTypeString">    of OSTypeString</param>
        /// <param name="discoveryComputersCo_OSArchitectureType">  of OSArchitectureType</param>
		public DiscoveryComputersBase(System.String discoveryComputersCo_CompUID, System.Int32 discoveryComputersCo_DomNameCurrent, System.String discoveryComputersCo_DomNamePrevious, System.String discoveryComputersCo_CompNameCurrent, System.String discoveryComputersCo_CompNamePrevious, System.String discoveryComputersCo_NameDNS, System.String discoveryComputersCo_NameActiveDirectory, System.Boolean discoveryComputersCo_HasBeenImported, System.Int32 discoveryComputersCo_BasicDataStatusCode, System.Nullable<System.Int32> discoveryComputersCo_DetailDataStatusCode, System.Nullable<System.Boolean> discoveryComputersCo_InMasterBrowserList, System.Nullable<System.Boolean> discoveryComputersCo_ICMPPingState, System.String discoveryComputersCo_BestIPAddress, System.String discoveryComputersCo_BestMACAddress, System.Int32 discoveryComputersCo_OSTypeID, System.String discoveryComputersCo_OSVersion, System.String discoveryComputersCo_OSBuildNumber, System.String discoveryComputersCo_OSComment, System.String discoveryComputersCo_OSManufacturer, System.String discoveryComputersCo_OSSerialNumber, System.String discoveryComputersCo_OSServicePackLevel, System.String discoveryComputersCo_OSOwnerName, System.String discoveryComputersCo_OSTimeZone, System.Nullable<System.Byte> discoveryComputersCo_CPUNumberOfProcessors, System.String discoveryComputersCo_CPUType, System.Nullable<System.Int32> discoveryComputersCo_CPUSpeedMhz, System.Nullable<System.Int32> discoveryComputersCo_CPULoadPercent, System.Int32 discoveryComputersCo_DevType, System.String discoveryComputersCo_DevSerialNumber, System.String discoveryComputersCo_DevManufacturer, System.String discoveryComputersCo_DevModel, System.Nullable<System.Int32> discoveryComputersCo_DevChassisTypeBitField, System.String discoveryComputersCo_DevBIOSVersion, System.Nullable<System.Int32> discoveryComputersCo_PhysMemTotalMB, System.Nullable<System.Int32> discoveryComputersCo_PhysMemFreeMB, System.Nullable<System.Int32> discoveryComputersCo_HDiskTotalMB, System.Nullable<System.Int32> discoveryComputersCo_HDiskFreeMB, System.Nullable<System.Int32> discoveryComputersCo_HDiskSpoolerFreeMB, System.DateTime discoveryComputersCo_DiscoveryDate, System.Nullable<System.DateTime> discoveryComputersCo_BasicAttemptTime, System.Nullable<System.DateTime> discoveryComputersCo_BasicFetchTime, System.Nullable<System.DateTime> discoveryComputersCo_DetailAttemptTime, System.Nullable<System.DateTime> discoveryComputersCo_DetailFetchTime, System.String discoveryComputersCo_CwwVersion, System.String discoveryComputersCo_OSTypeString, System.String discoveryComputersCo_OSArchitectureType)
		{
			this.entityData = new DiscoveryComputersEntityData();
			this.backupData = null;

			// Values are assigned through the property setters, so each non-default value raises
			// column events and runs the Unchanged-to-Changed rule during construction.
			this.Co_CompUID = discoveryComputersCo_CompUID;
			this.Co_DomNameCurrent = discoveryComputersCo_DomNameCurrent;
			this.Co_DomNamePrevious = discoveryComputersCo_DomNamePrevious;
			this.Co_CompNameCurrent = discoveryComputersCo_CompNameCurrent;
			this.Co_CompNamePrevious = discoveryComputersCo_CompNamePrevious;
			this.Co_NameDNS = discoveryComputersCo_NameDNS;
			this.Co_NameActiveDirectory = discoveryComputersCo_NameActiveDirectory;
			this.Co_HasBeenImported = discoveryComputersCo_HasBeenImported;
			this.Co_BasicDataStatusCode = discoveryComputersCo_BasicDataStatusCode;
			this.Co_DetailDataStatusCode = discoveryComputersCo_DetailDataStatusCode;
			this.Co_InMasterBrowserList = discoveryComputersCo_InMasterBrowserList;
			this.Co_ICMPPingState = discoveryComputersCo_ICMPPingState;
			this.Co_BestIPAddress = discoveryComputersCo_BestIPAddress;
			this.Co_BestMACAddress = discoveryComputersCo_BestMACAddress;
			this.Co_OSTypeID = discoveryComputersCo_OSTypeID;
			this.Co_OSVersion = discoveryComputersCo_OSVersion;
			this.Co_OSBuildNumber = discoveryComputersCo_OSBuildNumber;
			this.Co_OSComment = discoveryComputersCo_OSComment;
			this.Co_OSManufacturer = discoveryComputersCo_OSManufacturer;
			this.Co_OSSerialNumber = discoveryComputersCo_OSSerialNumber;
			this.Co_OSServicePackLevel = discoveryComputersCo_OSServicePackLevel;
			this.Co_OSOwnerName = discoveryComputersCo_OSOwnerName;
			this.Co_OSTimeZone = discoveryComputersCo_OSTimeZone;
			this.Co_CPUNumberOfProcessors = discoveryComputersCo_CPUNumberOfProcessors;
			this.Co_CPUType = discoveryComputersCo_CPUType;
			this.Co_CPUSpeedMhz = discoveryComputersCo_CPUSpeedMhz;
			this.Co_CPULoadPercent = discoveryComputersCo_CPULoadPercent;
			this.Co_DevType = discoveryComputersCo_DevType;
			this.Co_DevSerialNumber = discoveryComputersCo_DevSerialNumber;
			this.Co_DevManufacturer = discoveryComputersCo_DevManufacturer;
			this.Co_DevModel = discoveryComputersCo_DevModel;
			this.Co_DevChassisTypeBitField = discoveryComputersCo_DevChassisTypeBitField;
			this.Co_DevBIOSVersion = discoveryComputersCo_DevBIOSVersion;
			this.Co_PhysMemTotalMB = discoveryComputersCo_PhysMemTotalMB;
			this.Co_PhysMemFreeMB = discoveryComputersCo_PhysMemFreeMB;
			this.Co_HDiskTotalMB = discoveryComputersCo_HDiskTotalMB;
			this.Co_HDiskFreeMB = discoveryComputersCo_HDiskFreeMB;
			this.Co_HDiskSpoolerFreeMB = discoveryComputersCo_HDiskSpoolerFreeMB;
			this.Co_DiscoveryDate = discoveryComputersCo_DiscoveryDate;
			this.Co_BasicAttemptTime = discoveryComputersCo_BasicAttemptTime;
			this.Co_BasicFetchTime = discoveryComputersCo_BasicFetchTime;
			this.Co_DetailAttemptTime = discoveryComputersCo_DetailAttemptTime;
			this.Co_DetailFetchTime = discoveryComputersCo_DetailFetchTime;
			this.Co_CwwVersion = discoveryComputersCo_CwwVersion;
			this.Co_OSTypeString = discoveryComputersCo_OSTypeString;
			this.Co_OSArchitectureType = discoveryComputersCo_OSArchitectureType;
		}

		/// <summary>
		/// Creates a new <see cref="DiscoveryComputers"/> instance.
		/// </summary>
		public static DiscoveryComputers CreateDiscoveryComputers(System.String discoveryComputersCo_CompUID, System.Int32 discoveryComputersCo_DomNameCurrent, System.String discoveryComputersCo_DomNamePrevious, System.String discoveryComputersCo_CompNameCurrent, System.String discoveryComputersCo_CompNamePrevious, System.String discoveryComputersCo_NameDNS, System.String discoveryComputersCo_NameActiveDirectory, System.Boolean discoveryComputersCo_HasBeenImported, System.Int32 discoveryComputersCo_BasicDataStatusCode, System.Nullable<System.Int32> discoveryComputersCo_DetailDataStatusCode, System.Nullable<System.Boolean> discoveryComputersCo_InMasterBrowserList, System.Nullable<System.Boolean> discoveryComputersCo_ICMPPingState, System.String discoveryComputersCo_BestIPAddress, System.String discoveryComputersCo_BestMACAddress, System.Int32 discoveryComputersCo_OSTypeID, System.String discoveryComputersCo_OSVersion, System.String discoveryComputersCo_OSBuildNumber, System.String discoveryComputersCo_OSComment, System.String discoveryComputersCo_OSManufacturer, System.String discoveryComputersCo_OSSerialNumber, System.String discoveryComputersCo_OSServicePackLevel, System.String discoveryComputersCo_OSOwnerName, System.String discoveryComputersCo_OSTimeZone, System.Nullable<System.Byte> discoveryComputersCo_CPUNumberOfProcessors, System.String discoveryComputersCo_CPUType, System.Nullable<System.Int32> discoveryComputersCo_CPUSpeedMhz, System.Nullable<System.Int32> discoveryComputersCo_CPULoadPercent, System.Int32 discoveryComputersCo_DevType, System.String discoveryComputersCo_DevSerialNumber, System.String discoveryComputersCo_DevManufacturer, System.String discoveryComputersCo_DevModel, System.Nullable<System.Int32> discoveryComputersCo_DevChassisTypeBitField, System.String discoveryComputersCo_DevBIOSVersion, System.Nullable<System.Int32> discoveryComputersCo_PhysMemTotalMB, System.Nullable<System.Int32> discoveryComputersCo_PhysMemFreeMB, System.Nullable<System.Int32> discoveryComputersCo_HDiskTotalMB, System.Nullable<System.Int32> discoveryComputersCo_HDiskFreeMB, System.Nullable<System.Int32> discoveryComputersCo_HDiskSpoolerFreeMB, System.DateTime discoveryComputersCo_DiscoveryDate, System.Nullable<System.DateTime> discoveryComputersCo_BasicAttemptTime, System.Nullable<System.DateTime> discoveryComputersCo_BasicFetchTime, System.Nullable<System.DateTime> discoveryComputersCo_DetailAttemptTime, System.Nullable<System.DateTime> discoveryComputersCo_DetailFetchTime, System.String discoveryComputersCo_CwwVersion, System.String discoveryComputersCo_OSTypeString, System.String discoveryComputersCo_OSArchitectureType)
		{
			// Builds the derived DiscoveryComputers type and fills it through the setters, the
			// same way as the constructor.
			DiscoveryComputers newDiscoveryComputers = new DiscoveryComputers();
			newDiscoveryComputers.Co_CompUID = discoveryComputersCo_CompUID;
			newDiscoveryComputers.Co_DomNameCurrent = discoveryComputersCo_DomNameCurrent;
			newDiscoveryComputers.Co_DomNamePrevious = discoveryComputersCo_DomNamePrevious;
			newDiscoveryComputers.Co_CompNameCurrent = discoveryComputersCo_CompNameCurrent;
			newDiscoveryComputers.Co_CompNamePrevious = discoveryComputersCo_CompNamePrevious;
			newDiscoveryComputers.Co_NameDNS = discoveryComputersCo_NameDNS;
			newDiscoveryComputers.Co_NameActiveDirectory = discoveryComputersCo_NameActiveDirectory;
			newDiscoveryComputers.Co_HasBeenImported = discoveryComputersCo_HasBeenImported;
			newDiscoveryComputers.Co_BasicDataStatusCode = discoveryComputersCo_BasicDataStatusCode;
			newDiscoveryComputers.Co_DetailDataStatusCode = discoveryComputersCo_DetailDataStatusCode;
			newDiscoveryComputers.Co_InMasterBrowserList = discoveryComputersCo_InMasterBrowserList;
			newDiscoveryComputers.Co_ICMPPingState = discoveryComputersCo_ICMPPingState;
			newDiscoveryComputers.Co_BestIPAddress = discoveryComputersCo_BestIPAddress;
			newDiscoveryComputers.Co_BestMACAddress = discoveryComputersCo_BestMACAddress;
			newDiscoveryComputers.Co_OSTypeID = discoveryComputersCo_OSTypeID;
			newDiscoveryComputers.Co_OSVersion = discoveryComputersCo_OSVersion;
			newDiscoveryComputers.Co_OSBuildNumber = discoveryComputersCo_OSBuildNumber;
			newDiscoveryComputers.Co_OSComment = discoveryComputersCo_OSComment;
			newDiscoveryComputers.Co_OSManufacturer = discoveryComputersCo_OSManufacturer;
			newDiscoveryComputers.Co_OSSerialNumber = discoveryComputersCo_OSSerialNumber;
			newDiscoveryComputers.Co_OSServicePackLevel = discoveryComputersCo_OSServicePackLevel;
			newDiscoveryComputers.Co_OSOwnerName = discoveryComputersCo_OSOwnerName;
			newDiscoveryComputers.Co_OSTimeZone = discoveryComputersCo_OSTimeZone;
			newDiscoveryComputers.Co_CPUNumberOfProcessors = discoveryComputersCo_CPUNumberOfProcessors;
			newDiscoveryComputers.Co_CPUType = discoveryComputersCo_CPUType;
			newDiscoveryComputers.Co_CPUSpeedMhz = discoveryComputersCo_CPUSpeedMhz;
			newDiscoveryComputers.Co_CPULoadPercent = discoveryComputersCo_CPULoadPercent;
			newDiscoveryComputers.Co_DevType = discoveryComputersCo_DevType;
			newDiscoveryComputers.Co_DevSerialNumber = discoveryComputersCo_DevSerialNumber;
			newDiscoveryComputers.Co_DevManufacturer = discoveryComputersCo_DevManufacturer;
			newDiscoveryComputers.Co_DevModel = discoveryComputersCo_DevModel;
			newDiscoveryComputers.Co_DevChassisTypeBitField = discoveryComputersCo_DevChassisTypeBitField;
			newDiscoveryComputers.Co_DevBIOSVersion = discoveryComputersCo_DevBIOSVersion;
			newDiscoveryComputers.Co_PhysMemTotalMB = discoveryComputersCo_PhysMemTotalMB;
			newDiscoveryComputers.Co_PhysMemFreeMB = discoveryComputersCo_PhysMemFreeMB;
			newDiscoveryComputers.Co_HDiskTotalMB = discoveryComputersCo_HDiskTotalMB;
			newDiscoveryComputers.Co_HDiskFreeMB = discoveryComputersCo_HDiskFreeMB;
			newDiscoveryComputers.Co_HDiskSpoolerFreeMB = discoveryComputersCo_HDiskSpoolerFreeMB;
			newDiscoveryComputers.Co_DiscoveryDate = discoveryComputersCo_DiscoveryDate;
			newDiscoveryComputers.Co_BasicAttemptTime = discoveryComputersCo_BasicAttemptTime;
			newDiscoveryComputers.Co_BasicFetchTime = discoveryComputersCo_BasicFetchTime;
			newDiscoveryComputers.Co_DetailAttemptTime = discoveryComputersCo_DetailAttemptTime;
			newDiscoveryComputers.Co_DetailFetchTime = discoveryComputersCo_DetailFetchTime;
			newDiscoveryComputers.Co_CwwVersion = discoveryComputersCo_CwwVersion;
			newDiscoveryComputers.Co_OSTypeString = discoveryComputersCo_OSTypeString;
			newDiscoveryComputers.Co_OSArchitectureType = discoveryComputersCo_OSArchitectureType;
			return newDiscoveryComputers;
		}
		#endregion

		#region Helper methods to raise column events
		// Raise the ColumnChanging event	
		public void OnColumnChanging(DiscoveryComputersColumn column)
		{
			// Passes a null value. Handlers of this overload cannot rely on the event args to
			// carry the old value.
			this.OnColumnChanging(column, null);
		}
		
		// Raise the ColumnChanged event
		public void OnColumnChanged(DiscoveryComputersColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		// Raise the ColumnChanging event	
		/// <summary>
		///		Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		/// <param name="value">The value of the column that is changing.</param>
		public void OnColumnChanging(DiscoveryComputersColumn column, object value)
		{
			// For an entity held in the tracking cache that is not newly Added, the first change
			// removes it from the cache when the manager is not set to track changed entities.
			// This keeps the cache from serving a modified instance as loaded data.
			if (this.IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			// SuppressEntityEvents silences ColumnChanging for handlers. The cache removal above
			// still happens.
			if (!SuppressEntityEvents)
			{
				// The delegate is copied to a local before the null check, so a handler that
				// unsubscribes on another thread cannot null it between the check and the call.
				DiscoveryComputersEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new DiscoveryComputersEventArgs(column, value));
			}
		}

		// Raise the ColumnChanged event
		/// <summary>
		///		Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column that is changing.</param>
		/// <param name="value">The value of the column that is changing.</param>
		public void OnColumnChanged(DiscoveryComputersColumn column, object value)
		{
			// When events are suppressed, both the ColumnChanged handlers and the
			// parent-collection notification are skipped.
			if (!SuppressEntityEvents)
			{
			DiscoveryComputersEventHandler handler = this.ColumnChanged;
			if(handler != null)
				handler(this, new DiscoveryComputersEventArgs(column, value));

			OnEntityChanged();
			}
		}	
		#endregion
		
		#region Properties 	
		
			
		/// <summary>
		/// Owning code.
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.ReadOnly(false)]
		public virtual System.Int32 Co_CompRowID
		{
			get
			{
				return entityData.Co_CompRowID; 
			}
			
			set
			{
				// Setting a column to its current value returns early. No events fire, and the
				// entity state stays as it is. Nullable columns compare with lifted equality: null
				// equals null, and null differs from 0.
				if (entityData.Co_CompRowID == value)
					return;

				// ColumnChanging receives the old value and ColumnChanged receives the new one.
				// The order is changing event, store, state update, changed event,
				// PropertyChanged.
				OnColumnChanging(DiscoveryComputersColumn.Co_CompRowID, entityData.Co_CompRowID);
				this.entityData.Co_CompRowID = value;
				// The key object is updated together with the row id, so EntityId always matches
				// the current Co_CompRowID.
				this.EntityId.Co_CompRowID = value;		
				// Only an Unchanged entity becomes Changed. Added and Deleted states are left as
				// they are, so a new row is still inserted rather than updated.
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CompRowID, this.entityData.Co_CompRowID);
				OnPropertyChanged("Co_CompRowID");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false, 32)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_CompUID
		{
			get
			{
				return entityData.Co_CompUID; 
			}
			
			set
			{
				if (entityData.Co_CompUID == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CompUID, entityData.Co_CompUID);
				this.entityData.Co_CompUID = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CompUID, this.entityData.Co_CompUID);
				OnPropertyChanged("Co_CompUID");
			}
		}
		
		/// <summary>
		/// 
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual System.Int32 Co_DomNameCurrent
		{
			get
			{
				return entityData.Co_DomNameCurrent; 
			}
			
			set
			{
				if (entityData.Co_DomNameCurrent == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DomNameCurrent, entityData.Co_DomNameCurrent);
				this.entityData.Co_DomNameCurrent = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DomNameCurrent, this.entityData.Co_DomNameCurrent);
				OnPropertyChanged("Co_DomNameCurrent");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_DomNamePrevious
		{
			get
			{
				return entityData.Co_DomNamePrevious; 
			}
			
			set
			{
				if (entityData.Co_DomNamePrevious == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DomNamePrevious, entityData.Co_DomNamePrevious);
				this.entityData.Co_DomNamePrevious = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DomNamePrevious, this.entityData.Co_DomNamePrevious);
				OnPropertyChanged("Co_DomNamePrevious");
			}
		}
		
		/// <summary>
		/// 
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_CompNameCurrent
		{
			get
			{
				return entityData.Co_CompNameCurrent; 
			}
			
			set
			{
				if (entityData.Co_CompNameCurrent == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CompNameCurrent, entityData.Co_CompNameCurrent);
				this.entityData.Co_CompNameCurrent = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CompNameCurrent, this.entityData.Co_CompNameCurrent);
				OnPropertyChanged("Co_CompNameCurrent");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_CompNamePrevious
		{
			get
			{
				return entityData.Co_CompNamePrevious; 
			}
			
			set
			{
				if (entityData.Co_CompNamePrevious == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CompNamePrevious, entityData.Co_CompNamePrevious);
				this.entityData.Co_CompNamePrevious = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CompNamePrevious, this.entityData.Co_CompNamePrevious);
				OnPropertyChanged("Co_CompNamePrevious");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 512)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_NameDNS
		{
			get
			{
				return entityData.Co_NameDNS; 
			}
			
			set
			{
				if (entityData.Co_NameDNS == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_NameDNS, entityData.Co_NameDNS);
				this.entityData.Co_NameDNS = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_NameDNS, this.entityData.Co_NameDNS);
				OnPropertyChanged("Co_NameDNS");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 512)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_NameActiveDirectory
		{
			get
			{
				return entityData.Co_NameActiveDirectory; 
			}
			
			set
			{
				if (entityData.Co_NameActiveDirectory == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_NameActiveDirectory, entityData.Co_NameActiveDirectory);
				this.entityData.Co_NameActiveDirectory = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_NameActiveDirectory, this.entityData.Co_NameActiveDirectory);
				OnPropertyChanged("Co_NameActiveDirectory");
			}
		}
		
		/// <summary>
		/// This gets set to false and allows us to delta-import once we've actually copied the row 
		/// to the production database. 
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual System.Boolean Co_HasBeenImported
		{
			get
			{
				return entityData.Co_HasBeenImported; 
			}
			
			set
			{
				if (entityData.Co_HasBeenImported == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_HasBeenImported, entityData.Co_HasBeenImported);
				this.entityData.Co_HasBeenImported = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_HasBeenImported, this.entityData.Co_HasBeenImported);
				OnPropertyChanged("Co_HasBeenImported");
			}
		}
		
		/// <summary>
		/// 
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual System.Int32 Co_BasicDataStatusCode
		{
			get
			{
				return entityData.Co_BasicDataStatusCode; 
			}
			
			set
			{
				if (entityData.Co_BasicDataStatusCode == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_BasicDataStatusCode, entityData.Co_BasicDataStatusCode);
				this.entityData.Co_BasicDataStatusCode = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_BasicDataStatusCode, this.entityData.Co_BasicDataStatusCode);
				OnPropertyChanged("Co_BasicDataStatusCode");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_DetailDataStatusCode
		{
			get
			{
				return entityData.Co_DetailDataStatusCode; 
			}
			
			set
			{
				if (entityData.Co_DetailDataStatusCode == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DetailDataStatusCode, entityData.Co_DetailDataStatusCode);
				this.entityData.Co_DetailDataStatusCode = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DetailDataStatusCode, this.entityData.Co_DetailDataStatusCode);
				OnPropertyChanged("Co_DetailDataStatusCode");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Boolean> Co_InMasterBrowserList
		{
			get
			{
				return entityData.Co_InMasterBrowserList; 
			}
			
			set
			{
				if (entityData.Co_InMasterBrowserList == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_InMasterBrowserList, entityData.Co_InMasterBrowserList);
				this.entityData.Co_InMasterBrowserList = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_InMasterBrowserList, this.entityData.Co_InMasterBrowserList);
				OnPropertyChanged("Co_InMasterBrowserList");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Boolean> Co_ICMPPingState
		{
			get
			{
				return entityData.Co_ICMPPingState; 
			}
			
			set
			{
				if (entityData.Co_ICMPPingState == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_ICMPPingState, entityData.Co_ICMPPingState);
				this.entityData.Co_ICMPPingState = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_ICMPPingState, this.entityData.Co_ICMPPingState);
				OnPropertyChanged("Co_ICMPPingState");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 39)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_BestIPAddress
		{
			get
			{
				return entityData.Co_BestIPAddress; 
			}
			
			set
			{
				if (entityData.Co_BestIPAddress == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_BestIPAddress, entityData.Co_BestIPAddress);
				this.entityData.Co_BestIPAddress = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_BestIPAddress, this.entityData.Co_BestIPAddress);
				OnPropertyChanged("Co_BestIPAddress");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 12)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_BestMACAddress
		{
			get
			{
				return entityData.Co_BestMACAddress; 
			}
			
			set
			{
				if (entityData.Co_BestMACAddress == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_BestMACAddress, entityData.Co_BestMACAddress);
				this.entityData.Co_BestMACAddress = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_BestMACAddress, this.entityData.Co_BestMACAddress);
				OnPropertyChanged("Co_BestMACAddress");
			}
		}
		
		/// <summary>
		/// Foreign key to the computer_OSTypes table
		/// Table "computer_OSTypes" Primary Key Column "co_OSTypeID"
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual System.Int32 Co_OSTypeID
		{
			get
			{
				return entityData.Co_OSTypeID; 
			}
			
			set
			{
				if (entityData.Co_OSTypeID == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSTypeID, entityData.Co_OSTypeID);
				this.entityData.Co_OSTypeID = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSTypeID, this.entityData.Co_OSTypeID);
				OnPropertyChanged("Co_OSTypeID");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 15)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSVersion
		{
			get
			{
				return entityData.Co_OSVersion; 
			}
			
			set
			{
				if (entityData.Co_OSVersion == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSVersion, entityData.Co_OSVersion);
				this.entityData.Co_OSVersion = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSVersion, this.entityData.Co_OSVersion);
				OnPropertyChanged("Co_OSVersion");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 15)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSBuildNumber
		{
			get
			{
				return entityData.Co_OSBuildNumber; 
			}
			
			set
			{
				if (entityData.Co_OSBuildNumber == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSBuildNumber, entityData.Co_OSBuildNumber);
				this.entityData.Co_OSBuildNumber = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSBuildNumber, this.entityData.Co_OSBuildNumber);
				OnPropertyChanged("Co_OSBuildNumber");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSComment
		{
			get
			{
				return entityData.Co_OSComment; 
			}
			
			set
			{
				if (entityData.Co_OSComment == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSComment, entityData.Co_OSComment);
				this.entityData.Co_OSComment = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSComment, this.entityData.Co_OSComment);
				OnPropertyChanged("Co_OSComment");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSManufacturer
		{
			get
			{
				return entityData.Co_OSManufacturer; 
			}
			
			set
			{
				if (entityData.Co_OSManufacturer == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSManufacturer, entityData.Co_OSManufacturer);
				this.entityData.Co_OSManufacturer = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSManufacturer, this.entityData.Co_OSManufacturer);
				OnPropertyChanged("Co_OSManufacturer");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSSerialNumber
		{
			get
			{
				return entityData.Co_OSSerialNumber; 
			}
			
			set
			{
				if (entityData.Co_OSSerialNumber == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSSerialNumber, entityData.Co_OSSerialNumber);
				this.entityData.Co_OSSerialNumber = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSSerialNumber, this.entityData.Co_OSSerialNumber);
				OnPropertyChanged("Co_OSSerialNumber");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 30)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSServicePackLevel
		{
			get
			{
				return entityData.Co_OSServicePackLevel; 
			}
			
			set
			{
				if (entityData.Co_OSServicePackLevel == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSServicePackLevel, entityData.Co_OSServicePackLevel);
				this.entityData.Co_OSServicePackLevel = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSServicePackLevel, this.entityData.Co_OSServicePackLevel);
				OnPropertyChanged("Co_OSServicePackLevel");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSOwnerName
		{
			get
			{
				return entityData.Co_OSOwnerName; 
			}
			
			set
			{
				if (entityData.Co_OSOwnerName == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSOwnerName, entityData.Co_OSOwnerName);
				this.entityData.Co_OSOwnerName = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSOwnerName, this.entityData.Co_OSOwnerName);
				OnPropertyChanged("Co_OSOwnerName");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 6)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_OSTimeZone
		{
			get
			{
				return entityData.Co_OSTimeZone; 
			}
			
			set
			{
				if (entityData.Co_OSTimeZone == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSTimeZone, entityData.Co_OSTimeZone);
				this.entityData.Co_OSTimeZone = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSTimeZone, this.entityData.Co_OSTimeZone);
				OnPropertyChanged("Co_OSTimeZone");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Byte> Co_CPUNumberOfProcessors
		{
			get
			{
				return entityData.Co_CPUNumberOfProcessors; 
			}
			
			set
			{
				if (entityData.Co_CPUNumberOfProcessors == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CPUNumberOfProcessors, entityData.Co_CPUNumberOfProcessors);
				this.entityData.Co_CPUNumberOfProcessors = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CPUNumberOfProcessors, this.entityData.Co_CPUNumberOfProcessors);
				OnPropertyChanged("Co_CPUNumberOfProcessors");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_CPUType
		{
			get
			{
				return entityData.Co_CPUType; 
			}
			
			set
			{
				if (entityData.Co_CPUType == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CPUType, entityData.Co_CPUType);
				this.entityData.Co_CPUType = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CPUType, this.entityData.Co_CPUType);
				OnPropertyChanged("Co_CPUType");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_CPUSpeedMhz
		{
			get
			{
				return entityData.Co_CPUSpeedMhz; 
			}
			
			set
			{
				if (entityData.Co_CPUSpeedMhz == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CPUSpeedMhz, entityData.Co_CPUSpeedMhz);
				this.entityData.Co_CPUSpeedMhz = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CPUSpeedMhz, this.entityData.Co_CPUSpeedMhz);
				OnPropertyChanged("Co_CPUSpeedMhz");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_CPULoadPercent
		{
			get
			{
				return entityData.Co_CPULoadPercent; 
			}
			
			set
			{
				if (entityData.Co_CPULoadPercent == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CPULoadPercent, entityData.Co_CPULoadPercent);
				this.entityData.Co_CPULoadPercent = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CPULoadPercent, this.entityData.Co_CPULoadPercent);
				OnPropertyChanged("Co_CPULoadPercent");
			}
		}
		
		/// <summary>
		/// Set in talriraDMN_ClrFcn_ParseWmiDevProdOS.cs 
		///
		/// kDevType_SnmpWks_PC 			= 1		// kDeviceTableType_UnknownSnmpWks assumed to be "SNMP Workstation"
		/// kDevType_SnmpWks_Mac 			= 2
		/// kDevType_SnmpWks_Unix 			= 3
		/// kDevType_ASN1_Snmpable_Dev 	= 4		// 990615 - requested I set all of type 4's to 1
		/// kDevType_ASN1_Mac 				= 5
		/// kDevType_ASN1_Unix 			= 6
		/// kDevType_WMI_Server 			= 7
		/// kDevType_SnmpX 				= 8
		/// kDevType_LPR_Only 				= 9
		/// kDevType_Remote_Access 		= 10
		/// kDevType_Convex 				= 11
		/// kDevType_Cisco 				= 12
		/// kDevType_Mainframe 			= 20
		/// kDevType_HP_Unix 				= 30
		/// kDevType_IBM_Unix 				= 31
		/// kDevType_Sun_Unix 				= 32
		/// kDevType_SGI_Unix 				= 33
		/// kDevType_NEC_Unix 				= 34
		/// kDevType_Dec_Unix 				= 35
		/// kDevType_FreeBSD_Unix 			= 36
		/// kDevType_Linux_Unix 			= 37
		/// kDevType_Parisc_Linux_Unix 	= 38
		/// kDevType_NetBSD_Unix 			= 39
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Description(@"Set in talriraDMN_ClrFcn_ParseWmiDevProdOS.cs 

kDevType_SnmpWks_PC 			= 1		// kDeviceTableType_UnknownSnmpWks assumed to be ""SNMP Workstation""
kDevType_SnmpWks_Mac 			= 2
kDevType_SnmpWks_Unix 			= 3
kDevType_ASN1_Snmpable_Dev 	= 4		// 990615 - requested I set all of type 4's to 1
kDevType_ASN1_Mac 				= 5
kDevType_ASN1_Unix 			= 6
kDevType_WMI_Server 			= 7
kDevType_SnmpX 				= 8
kDevType_LPR_Only 				= 9
kDevType_Remote_Access 		= 10
kDevType_Convex 				= 11
kDevType_Cisco 				= 12
kDevType_Mainframe 			= 20
kDevType_HP_Unix 				= 30
kDevType_IBM_Unix 				= 31
kDevType_Sun_Unix 				= 32
kDevType_SGI_Unix 				= 33
kDevType_NEC_Unix 				= 34
kDevType_Dec_Unix 				= 35
kDevType_FreeBSD_Unix 			= 36
kDevType_Linux_Unix 			= 37
kDevType_Parisc_Linux_Unix 	= 38
kDevType_NetBSD_Unix 			= 39
")]
		public virtual System.Int32 Co_DevType
		{
			get
			{
				return entityData.Co_DevType; 
			}
			
			set
			{
				if (entityData.Co_DevType == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DevType, entityData.Co_DevType);
				this.entityData.Co_DevType = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DevType, this.entityData.Co_DevType);
				OnPropertyChanged("Co_DevType");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_DevSerialNumber
		{
			get
			{
				return entityData.Co_DevSerialNumber; 
			}
			
			set
			{
				if (entityData.Co_DevSerialNumber == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DevSerialNumber, entityData.Co_DevSerialNumber);
				this.entityData.Co_DevSerialNumber = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DevSerialNumber, this.entityData.Co_DevSerialNumber);
				OnPropertyChanged("Co_DevSerialNumber");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_DevManufacturer
		{
			get
			{
				return entityData.Co_DevManufacturer; 
			}
			
			set
			{
				if (entityData.Co_DevManufacturer == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DevManufacturer, entityData.Co_DevManufacturer);
				this.entityData.Co_DevManufacturer = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DevManufacturer, this.entityData.Co_DevManufacturer);
				OnPropertyChanged("Co_DevManufacturer");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_DevModel
		{
			get
			{
				return entityData.Co_DevModel; 
			}
			
			set
			{
				if (entityData.Co_DevModel == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DevModel, entityData.Co_DevModel);
				this.entityData.Co_DevModel = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DevModel, this.entityData.Co_DevModel);
				OnPropertyChanged("Co_DevModel");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_DevChassisTypeBitField
		{
			get
			{
				return entityData.Co_DevChassisTypeBitField; 
			}
			
			set
			{
				if (entityData.Co_DevChassisTypeBitField == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DevChassisTypeBitField, entityData.Co_DevChassisTypeBitField);
				this.entityData.Co_DevChassisTypeBitField = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DevChassisTypeBitField, this.entityData.Co_DevChassisTypeBitField);
				OnPropertyChanged("Co_DevChassisTypeBitField");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 125)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_DevBIOSVersion
		{
			get
			{
				return entityData.Co_DevBIOSVersion; 
			}
			
			set
			{
				if (entityData.Co_DevBIOSVersion == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DevBIOSVersion, entityData.Co_DevBIOSVersion);
				this.entityData.Co_DevBIOSVersion = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DevBIOSVersion, this.entityData.Co_DevBIOSVersion);
				OnPropertyChanged("Co_DevBIOSVersion");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_PhysMemTotalMB
		{
			get
			{
				return entityData.Co_PhysMemTotalMB; 
			}
			
			set
			{
				if (entityData.Co_PhysMemTotalMB == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_PhysMemTotalMB, entityData.Co_PhysMemTotalMB);
				this.entityData.Co_PhysMemTotalMB = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_PhysMemTotalMB, this.entityData.Co_PhysMemTotalMB);
				OnPropertyChanged("Co_PhysMemTotalMB");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_PhysMemFreeMB
		{
			get
			{
				return entityData.Co_PhysMemFreeMB; 
			}
			
			set
			{
				if (entityData.Co_PhysMemFreeMB == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_PhysMemFreeMB, entityData.Co_PhysMemFreeMB);
				this.entityData.Co_PhysMemFreeMB = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_PhysMemFreeMB, this.entityData.Co_PhysMemFreeMB);
				OnPropertyChanged("Co_PhysMemFreeMB");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_HDiskTotalMB
		{
			get
			{
				return entityData.Co_HDiskTotalMB; 
			}
			
			set
			{
				if (entityData.Co_HDiskTotalMB == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_HDiskTotalMB, entityData.Co_HDiskTotalMB);
				this.entityData.Co_HDiskTotalMB = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_HDiskTotalMB, this.entityData.Co_HDiskTotalMB);
				OnPropertyChanged("Co_HDiskTotalMB");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_HDiskFreeMB
		{
			get
			{
				return entityData.Co_HDiskFreeMB; 
			}
			
			set
			{
				if (entityData.Co_HDiskFreeMB == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_HDiskFreeMB, entityData.Co_HDiskFreeMB);
				this.entityData.Co_HDiskFreeMB = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_HDiskFreeMB, this.entityData.Co_HDiskFreeMB);
				OnPropertyChanged("Co_HDiskFreeMB");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.Int32> Co_HDiskSpoolerFreeMB
		{
			get
			{
				return entityData.Co_HDiskSpoolerFreeMB; 
			}
			
			set
			{
				if (entityData.Co_HDiskSpoolerFreeMB == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_HDiskSpoolerFreeMB, entityData.Co_HDiskSpoolerFreeMB);
				this.entityData.Co_HDiskSpoolerFreeMB = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_HDiskSpoolerFreeMB, this.entityData.Co_HDiskSpoolerFreeMB);
				OnPropertyChanged("Co_HDiskSpoolerFreeMB");
			}
		}
		
		/// <summary>
		/// 
		/// NULL is not allowed. 
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual System.DateTime Co_DiscoveryDate
		{
			get
			{
				return entityData.Co_DiscoveryDate; 
			}
			
			set
			{
				if (entityData.Co_DiscoveryDate == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DiscoveryDate, entityData.Co_DiscoveryDate);
				this.entityData.Co_DiscoveryDate = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DiscoveryDate, this.entityData.Co_DiscoveryDate);
				OnPropertyChanged("Co_DiscoveryDate");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.DateTime> Co_BasicAttemptTime
		{
			get
			{
				return entityData.Co_BasicAttemptTime; 
			}
			
			set
			{
				if (entityData.Co_BasicAttemptTime == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_BasicAttemptTime, entityData.Co_BasicAttemptTime);
				this.entityData.Co_BasicAttemptTime = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_BasicAttemptTime, this.entityData.Co_BasicAttemptTime);
				OnPropertyChanged("Co_BasicAttemptTime");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.DateTime> Co_BasicFetchTime
		{
			get
			{
				return entityData.Co_BasicFetchTime; 
			}
			
			set
			{
				if (entityData.Co_BasicFetchTime == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_BasicFetchTime, entityData.Co_BasicFetchTime);
				this.entityData.Co_BasicFetchTime = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_BasicFetchTime, this.entityData.Co_BasicFetchTime);
				OnPropertyChanged("Co_BasicFetchTime");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.DateTime> Co_DetailAttemptTime
		{
			get
			{
				return entityData.Co_DetailAttemptTime; 
			}
			
			set
			{
				if (entityData.Co_DetailAttemptTime == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DetailAttemptTime, entityData.Co_DetailAttemptTime);
				this.entityData.Co_DetailAttemptTime = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DetailAttemptTime, this.entityData.Co_DetailAttemptTime);
				OnPropertyChanged("Co_DetailAttemptTime");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual System.Nullable<System.DateTime> Co_DetailFetchTime
		{
			get
			{
				return entityData.Co_DetailFetchTime; 
			}
			
			set
			{
				if (entityData.Co_DetailFetchTime == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_DetailFetchTime, entityData.Co_DetailFetchTime);
				this.entityData.Co_DetailFetchTime = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_DetailFetchTime, this.entityData.Co_DetailFetchTime);
				OnPropertyChanged("Co_DetailFetchTime");
			}
		}
		
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 8)]
		[System.ComponentModel.Description("")]
		public virtual System.String Co_CwwVersion
		{
			get
			{
				return entityData.Co_CwwVersion; 
			}
			
			set
			{
				if (entityData.Co_CwwVersion == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_CwwVersion, entityData.Co_CwwVersion);
				this.entityData.Co_CwwVersion = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_CwwVersion, this.entityData.Co_CwwVersion);
				OnPropertyChanged("Co_CwwVersion");
			}
		}
		
		/// <summary>
		/// String directly retrieved from the OS. Also see co_OSType
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("String directly retrieved from the OS. Also see co_OSType")]
		public virtual System.String Co_OSTypeString
		{
			get
			{
				return entityData.Co_OSTypeString; 
			}
			
			set
			{
				if (entityData.Co_OSTypeString == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSTypeString, entityData.Co_OSTypeString);
				this.entityData.Co_OSTypeString = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSTypeString, this.entityData.Co_OSTypeString);
				OnPropertyChanged("Co_OSTypeString");
			}
		}
		
		/// <summary>
		/// From WMI. Example X86-based PC
		///
		///</summary>
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("From WMI. Example X86-based PC")]
		public virtual System.String Co_OSArchitectureType
		{
			get
			{
				return entityData.Co_OSArchitectureType; 
			}
			
			set
			{
				if (entityData.Co_OSArchitectureType == value)
					return;

				OnColumnChanging(DiscoveryComputersColumn.Co_OSArchitectureType, entityData.Co_OSArchitectureType);
				this.entityData.Co_OSArchitectureType = value;		
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}

				OnColumnChanged(DiscoveryComputersColumn.Co_OSArchitectureType, this.entityData.Co_OSArchitectureType);
				OnPropertyChanged("Co_OSArchitectureType");
			}
		}
		
	    /// <summary>
		/// Gets or sets the entity of ComputerDomains
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(true)]
		public virtual ComputerDomains Co_DomNameCurrentSource
		{
			// A plain field with no change events and no effect on EntityState or
			// Co_DomNameCurrent. It is excluded from XML serialization.
			get { return this._co_DomNameCurrentSource; }
			set { this._co_DomNameCurrentSource = value; }
		}
		
	    /// <summary>
		/// Gets or sets the entity of DeviceTypes
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(true)]
		public virtual DeviceTypes Co_DevTypeSource
		{
			get { return this._co_DevTypeSource; }
			set { this._co_DevTypeSource = value; }
		}
		
	    /// <summary>
		/// Gets or sets the entity of ComputerOSTypes
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(true)]
		public virtual ComputerOSTypes Co_OSTypeIDSource
		{
			get { return this._co_OSTypeIDSource; }
			set { this._co_OSTypeIDSource = value; }
		}

		#endregion	
		
		#region Source Properties

		
		#endregion
		
		#region Table Meta Data
		/// <summary>
		/// returns the name of the table in the database that the entity represents
		///</summary>
		[XmlIgnore()]
		[Browsable(false)]		
		public override string EntityTableName
		{
			// The fixed table name this entity maps to.
			get { return "DiscoveryComputers"; }
		}

		
		/// <summary>
		/// Returns all column names in the table in the database that the entity represents. 
		/// Useful for dynamically generating queries.
		///</summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// Builds a new array on every call, so callers may modify the result without
				// affecting other callers.
				return new string[] {
				"co_CompRowID" 
				,"co_CompUID" 
				,"co_DomNameCurrent" 
				,"co_DomNamePrevious" 
				,"co_CompNameCurrent" 
				,"co_CompNamePrevious" 
				,"co_NameDNS" 
				,"co_NameActiveDirectory" 
				,"co_HasBeenImported" 
				,"co_BasicDataStatusCode" 
				,"co_DetailDataStatusCode" 
				,"co_InMasterBrowserList" 
				,"co_ICMPPingState" 
				,"co_BestIPAddress" 
				,"co_BestMACAddress" 
				,"co_OSTypeID" 
				,"co_OSVersion" 
				,"co_OSBuildNumber" 
				,"co_OSComment" 
				,"co_OSManufacturer" 
				,"co_OSSerialNumber" 
				,"co_OSServicePackLevel" 
				,"co_OSOwnerName" 
				,"co_OSTimeZone" 
				,"co_CPUNumberOfProcessors" 
				,"co_CPUType" 
				,"co_CPUSpeedMhz" 
				,"co_CPULoadPercent" 
				,"co_DevType" 
				,"co_DevSerialNumber" 
				,"co_DevManufacturer" 
				,"co_DevModel" 
				,"co_DevChassisTypeBitField" 
				,"co_DevBIOSVersion" 
				,"co_PhysMemTotalMB" 
				,"co_PhysMemFreeMB" 
				,"co_HDiskTotalMB" 
				,"co_HDiskFreeMB" 
				,"co_HDiskSpoolerFreeMB" 
				,"co_DiscoveryDate" 
				,"co_BasicAttemptTime" 
				,"co_BasicFetchTime" 
				,"co_DetailAttemptTime" 
				,"co_DetailFetchTime" 
				,"co_CwwVersion" 
				,"co_OSTypeString" 
				,"co_OSArchitectureType" 
				};
			}
		}
		#endregion

		#region Child Properties
				
		/// <summary>
		/// Gets or sets the Collection of Applications for the current instance.
		/// </summary>
		[Bindable(true)]
		public TList<Applications> ApplicationsCollection
		{
			get
			{
				return entityData.ApplicationsCollection; 
			}
			set
			{
				entityData.ApplicationsCollection = value;
			}
		}

		/// <summary>
		/// Gets or sets the Collection of ComputerDiscoveredBy for the current instance.
		/// </summary>
		[Bindable(true)]
		public TList<ComputerDiscoveredBy> ComputerDiscoveredByCollection
		{
			get
			{
				return entityData.ComputerDiscoveredByCollection; 
			}
			set
			{
				entityData.ComputerDiscoveredByCollection = value;
			}
		}
		#endregion

		#region CancelAddNew

		[field:System.NonSerialized]
		public event DiscoveryComputersBase.CancelAddNewEventHandler CancelAddNew;
		
		public delegate void CancelAddNewEventHandler(Object sender, System.EventArgs e);
		
		public void OnCancelAddNew()
		{
			// Suppressed events also silence CancelAddNew.
			if (!SuppressEntityEvents)
			{
			CancelAddNewEventHandler handler = this.CancelAddNew;
			if(handler != null)
				handler(this, System.EventArgs.Empty);
			}
		}
		#endregion

	
	    #region IEditableObject Members
        #region BeginEdit	
		/// <summary>
		/// Takes a snapshot only on the first call. Later BeginEdit calls before EndEdit or
		/// CancelEdit are ignored, so the snapshot always holds the values from the start of the
		/// outermost edit.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit() 
		{
				if (!this.inTxn)
				{
					// The working data is cloned rather than referenced, so setters that write
					// into entityData during the edit leave the snapshot untouched.
					this.backupData = this.entityData.Clone() as DiscoveryComputersEntityData;
					this.inTxn = true;
				}
		}
		#endregion 
		
		#region CancelEdit 
		/// <summary>
		/// Rolls back to the BeginEdit snapshot. It does nothing when no edit is open, so calling
		/// it twice is harmless.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit() 
		{
				if (this.inTxn)
				{
					// Restores by swapping in the snapshot object itself. The discarded working
					// data is dropped, and no column events fire for the reverted values.
					this.entityData = this.backupData;
					this.backupData = null;
					this.inTxn = false;

					// A row that a binding list added and then cancelled is taken out of its
					// parent collection. It is only removed when it still knows that collection.
					if (this.bindingIsNew)
					{
						if (this.parentCollection != null)
						{
							this.parentCollection.Remove((DiscoveryComputers)this);
						}
					}
				}
		}
		#endregion 
		
		#region EndEdit
		/// <summary>
		/// Commits an open edit by dropping the snapshot. The values already sit in entityData.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit() 
		{  	
				if (this.inTxn)
				{
					this.backupData = null;
					if (IsDirty)
					{	
						// A row added through binding becomes Added only once it holds data. A row
						// already tracked moves from Unchanged to Changed, and Added or Deleted
						// rows keep their state.
						if (this.bindingIsNew)
						{
							this.EntityState = EntityState.Added;
							this.bindingIsNew = false;
						}
						else if (EntityState == EntityState.Unchanged)
						{
							EntityState = EntityState.Changed;
						}
					}
					// Cleared even when nothing changed, so a later edit on the same instance is
					// not treated as a new binding row.
					this.bindingIsNew = false;
					this.inTxn = false;
				}
		}
		#endregion
		#endregion
		
		#region ICloneable Members
		/// <summary>
		/// Returns a deep copy of the entity instance. This is a type safe method. 
		/// </summary>
		/// <returns></returns>
		public virtual DiscoveryComputers DeepCopy()
		{
			#pragma warning disable 162
			// Copies through the shared entity helper instead of the column-by-column Copy below.
			// The two copy paths are separate.
			return EntityHelper.Clone< DiscoveryComputers>(this as DiscoveryComputers);
			#pragma warning restore 162
		}
		#endregion
			
		#region Parent Traversal
		/// <summary>
		/// Gets or sets the parent collection that contains the current instance.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Any object that is not a TList of DiscoveryComputers stores null, which detaches the
			// entity from change notifications.
			set { this.parentCollection = value as TList<DiscoveryComputers>; }
		}

		void OnEntityChanged()
		{
			// The parent collection is told about a change only outside an IEditableObject edit
			// and when events are not suppressed. Setters called during a binding edit therefore
			// do not notify the list until later.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DiscoveryComputers);
			}
		}

		#endregion
				
		#region Special Properties
		
		#region Cancel
		/// <summary>
		/// Discards all changes made to the current entity
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			// Replaces the working data with a fresh clone of the original snapshot. Later edits
			// therefore cannot change the stored originals. The CancelEdit call above first closes
			// any open binding edit. Without an original snapshot the working data is kept.
			if (this._originalData != null)
			{
				this.entityData = null;
				this.entityData = this._originalData.Clone() as DiscoveryComputersEntityData;
			}
		}
		#endregion
		
		#region Accept Changes
		/// <summary>
		/// Accepts and commits all changes made to the current entity. Consider accepting changes only after entity is persisted to database.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base class runs first, then the current values become the new baseline.
			// IsPropertyChanged and HasDataChanged then report false until the next edit.
			base.AcceptChanges();
			this._originalData = null;
			// The baseline is a clone, not a shared reference. Otherwise every later setter would
			// also change the originals, and change detection would always report no change.
			this._originalData = this.entityData.Clone() as DiscoveryComputersEntityData;
			
		}
		#endregion		
		#endregion
		
		#region Changed Property Items

		/// <summary>
		/// Determines whether given property is changed from its original value.
		/// </summary>
		public bool IsPropertyChanged(DiscoveryComputersColumn column)
		{
			// Compares the current value with the value at the last AcceptChanges. It does not
			// look at EntityState, so a value set and then set back counts as unchanged. Columns
			// not listed here report false.
			switch(column)
			{
				case DiscoveryComputersColumn.Co_CompRowID:
					return (this.entityData.Co_CompRowID != this._originalData.Co_CompRowID);
				case DiscoveryComputersColumn.Co_CompUID:
					return (this.entityData.Co_CompUID != this._originalData.Co_CompUID);
				case DiscoveryComputersColumn.Co_DomNameCurrent:
					return (this.entityData.Co_DomNameCurrent != this._originalData.Co_DomNameCurrent);
				case DiscoveryComputersColumn.Co_DomNamePrevious:
					return (this.entityData.Co_DomNamePrevious != this._originalData.Co_DomNamePrevious);
				case DiscoveryComputersColumn.Co_CompNameCurrent:
					return (this.entityData.Co_CompNameCurrent != this._originalData.Co_CompNameCurrent);
				case DiscoveryComputersColumn.Co_CompNamePrevious:
					return (this.entityData.Co_CompNamePrevious != this._originalData.Co_CompNamePrevious);
				case DiscoveryComputersColumn.Co_NameDNS:
					return (this.entityData.Co_NameDNS != this._originalData.Co_NameDNS);
				case DiscoveryComputersColumn.Co_NameActiveDirectory:
					return (this.entityData.Co_NameActiveDirectory != this._originalData.Co_NameActiveDirectory);
				case DiscoveryComputersColumn.Co_HasBeenImported:
					return (this.entityData.Co_HasBeenImported != this._originalData.Co_HasBeenImported);
				case DiscoveryComputersColumn.Co_BasicDataStatusCode:
					return (this.entityData.Co_BasicDataStatusCode != this._originalData.Co_BasicDataStatusCode);
				case DiscoveryComputersColumn.Co_DetailDataStatusCode:
					return (this.entityData.Co_DetailDataStatusCode != this._originalData.Co_DetailDataStatusCode);
				case DiscoveryComputersColumn.Co_InMasterBrowserList:
					return (this.entityData.Co_InMasterBrowserList != this._originalData.Co_InMasterBrowserList);
				case DiscoveryComputersColumn.Co_ICMPPingState:
					return (this.entityData.Co_ICMPPingState != this._originalData.Co_ICMPPingState);
				case DiscoveryComputersColumn.Co_BestIPAddress:
					return (this.entityData.Co_BestIPAddress != this._originalData.Co_BestIPAddress);
				case DiscoveryComputersColumn.Co_BestMACAddress:
					return (this.entityData.Co_BestMACAddress != this._originalData.Co_BestMACAddress);
				case DiscoveryComputersColumn.Co_OSTypeID:
					return (this.entityData.Co_OSTypeID != this._originalData.Co_OSTypeID);
				case DiscoveryComputersColumn.Co_OSVersion:
					return (this.entityData.Co_OSVersion != this._originalData.Co_OSVersion);
				case DiscoveryComputersColumn.Co_OSBuildNumber:
					return (this.entityData.Co_OSBuildNumber != this._originalData.Co_OSBuildNumber);
				case DiscoveryComputersColumn.Co_OSComment:
					return (this.entityData.Co_OSComment != this._originalData.Co_OSComment);
				case DiscoveryComputersColumn.Co_OSManufacturer:
					return (this.entityData.Co_OSManufacturer != this._originalData.Co_OSManufacturer);
				case DiscoveryComputersColumn.Co_OSSerialNumber:
					return (this.entityData.Co_OSSerialNumber != this._originalData.Co_OSSerialNumber);
				case DiscoveryComputersColumn.Co_OSServicePackLevel:
					return (this.entityData.Co_OSServicePackLevel != this._originalData.Co_OSServicePackLevel);
				case DiscoveryComputersColumn.Co_OSOwnerName:
					return (this.entityData.Co_OSOwnerName != this._originalData.Co_OSOwnerName);
				case DiscoveryComputersColumn.Co_OSTimeZone:
					return (this.entityData.Co_OSTimeZone != this._originalData.Co_OSTimeZone);
				case DiscoveryComputersColumn.Co_CPUNumberOfProcessors:
					return (this.entityData.Co_CPUNumberOfProcessors != this._originalData.Co_CPUNumberOfProcessors);
				case DiscoveryComputersColumn.Co_CPUType:
					return (this.entityData.Co_CPUType != this._originalData.Co_CPUType);
				case DiscoveryComputersColumn.Co_CPUSpeedMhz:
					return (this.entityData.Co_CPUSpeedMhz != this._originalData.Co_CPUSpeedMhz);
				case DiscoveryComputersColumn.Co_CPULoadPercent:
					return (this.entityData.Co_CPULoadPercent != this._originalData.Co_CPULoadPercent);
				case DiscoveryComputersColumn.Co_DevType:
					return (this.entityData.Co_DevType != this._originalData.Co_DevType);
				case DiscoveryComputersColumn.Co_DevSerialNumber:
					return (this.entityData.Co_DevSerialNumber != this._originalData.Co_DevSerialNumber);
				case DiscoveryComputersColumn.Co_DevManufacturer:
					return (this.entityData.Co_DevManufacturer != this._originalData.Co_DevManufacturer);
				case DiscoveryComputersColumn.Co_DevModel:
					return (this.entityData.Co_DevModel != this._originalData.Co_DevModel);
				case DiscoveryComputersColumn.Co_DevChassisTypeBitField:
					return (this.entityData.Co_DevChassisTypeBitField != this._originalData.Co_DevChassisTypeBitField);
				case DiscoveryComputersColumn.Co_DevBIOSVersion:
					return (this.entityData.Co_DevBIOSVersion != this._originalData.Co_DevBIOSVersion);
				case DiscoveryComputersColumn.Co_PhysMemTotalMB:
					return (this.entityData.Co_PhysMemTotalMB != this._originalData.Co_PhysMemTotalMB);
				case DiscoveryComputersColumn.Co_PhysMemFreeMB:
					return (this.entityData.Co_PhysMemFreeMB != this._originalData.Co_PhysMemFreeMB);
				case DiscoveryComputersColumn.Co_HDiskTotalMB:
					return (this.entityData.Co_HDiskTotalMB != this._originalData.Co_HDiskTotalMB);
				case DiscoveryComputersColumn.Co_HDiskFreeMB:
					return (this.entityData.Co_HDiskFreeMB != this._originalData.Co_HDiskFreeMB);
				case DiscoveryComputersColumn.Co_HDiskSpoolerFreeMB:
					return (this.entityData.Co_HDiskSpoolerFreeMB != this._originalData.Co_HDiskSpoolerFreeMB);
				case DiscoveryComputersColumn.Co_DiscoveryDate:
					return (this.entityData.Co_DiscoveryDate != this._originalData.Co_DiscoveryDate);
				case DiscoveryComputersColumn.Co_BasicAttemptTime:
					return (this.entityData.Co_BasicAttemptTime != this._originalData.Co_BasicAttemptTime);
				case DiscoveryComputersColumn.Co_BasicFetchTime:
					return (this.entityData.Co_BasicFetchTime != this._originalData.Co_BasicFetchTime);
				case DiscoveryComputersColumn.Co_DetailAttemptTime:
					return (this.entityData.Co_DetailAttemptTime != this._originalData.Co_DetailAttemptTime);
				case DiscoveryComputersColumn.Co_DetailFetchTime:
					return (this.entityData.Co_DetailFetchTime != this._originalData.Co_DetailFetchTime);
				case DiscoveryComputersColumn.Co_CwwVersion:
					return (this.entityData.Co_CwwVersion != this._originalData.Co_CwwVersion);
				case DiscoveryComputersColumn.Co_OSTypeString:
					return (this.entityData.Co_OSTypeString != this._originalData.Co_OSTypeString);
				case DiscoveryComputersColumn.Co_OSArchitectureType:
					return (this.entityData.Co_OSArchitectureType != this._originalData.Co_OSArchitectureType);
				default:
					return false;
			}
		}

		/// <summary>
		/// Determines whether one or more fields in current instance have changed since Load or LastAcceptChanges.
		/// </summary>
		public bool HasDataChanged()
		{
			// The || operators stop comparing after the first difference. The result is true if
			// any column differs from the baseline, with the same per-column rules as
			// IsPropertyChanged.
			bool result = false;
				result = result || (this.entityData.Co_CompRowID != this._originalData.Co_CompRowID);
				result = result || (this.entityData.Co_CompUID != this._originalData.Co_CompUID);
				result = result || (this.entityData.Co_DomNameCurrent != this._originalData.Co_DomNameCurrent);
				result = result || (this.entityData.Co_DomNamePrevious != this._originalData.Co_DomNamePrevious);
				result = result || (this.entityData.Co_CompNameCurrent != this._originalData.Co_CompNameCurrent);
				result = result || (this.entityData.Co_CompNamePrevious != this._originalData.Co_CompNamePrevious);
				result = result || (this.entityData.Co_NameDNS != this._originalData.Co_NameDNS);
				result = result || (this.entityData.Co_NameActiveDirectory != this._originalData.Co_NameActiveDirectory);
				result = result || (this.entityData.Co_HasBeenImported != this._originalData.Co_HasBeenImported);
				result = result || (this.entityData.Co_BasicDataStatusCode != this._originalData.Co_BasicDataStatusCode);
				result = result || (this.entityData.Co_DetailDataStatusCode != this._originalData.Co_DetailDataStatusCode);
				result = result || (this.entityData.Co_InMasterBrowserList != this._originalData.Co_InMasterBrowserList);
				result = result || (this.entityData.Co_ICMPPingState != this._originalData.Co_ICMPPingState);
				result = result || (this.entityData.Co_BestIPAddress != this._originalData.Co_BestIPAddress);
				result = result || (this.entityData.Co_BestMACAddress != this._originalData.Co_BestMACAddress);
				result = result || (this.entityData.Co_OSTypeID != this._originalData.Co_OSTypeID);
				result = result || (this.entityData.Co_OSVersion != this._originalData.Co_OSVersion);
				result = result || (this.entityData.Co_OSBuildNumber != this._originalData.Co_OSBuildNumber);
				result = result || (this.entityData.Co_OSComment != this._originalData.Co_OSComment);
				result = result || (this.entityData.Co_OSManufacturer != this._originalData.Co_OSManufacturer);
				result = result || (this.entityData.Co_OSSerialNumber != this._originalData.Co_OSSerialNumber);
				result = result || (this.entityData.Co_OSServicePackLevel != this._originalData.Co_OSServicePackLevel);
				result = result || (this.entityData.Co_OSOwnerName != this._originalData.Co_OSOwnerName);
				result = result || (this.entityData.Co_OSTimeZone != this._originalData.Co_OSTimeZone);
				result = result || (this.entityData.Co_CPUNumberOfProcessors != this._originalData.Co_CPUNumberOfProcessors);
				result = result || (this.entityData.Co_CPUType != this._originalData.Co_CPUType);
				result = result || (this.entityData.Co_CPUSpeedMhz != this._originalData.Co_CPUSpeedMhz);
				result = result || (this.entityData.Co_CPULoadPercent != this._originalData.Co_CPULoadPercent);
				result = result || (this.entityData.Co_DevType != this._originalData.Co_DevType);
				result = result || (this.entityData.Co_DevSerialNumber != this._originalData.Co_DevSerialNumber);
				result = result || (this.entityData.Co_DevManufacturer != this._originalData.Co_DevManufacturer);
				result = result || (this.entityData.Co_DevModel != this._originalData.Co_DevModel);
				result = result || (this.entityData.Co_DevChassisTypeBitField != this._originalData.Co_DevChassisTypeBitField);
				result = result || (this.entityData.Co_DevBIOSVersion != this._originalData.Co_DevBIOSVersion);
				result = result || (this.entityData.Co_PhysMemTotalMB != this._originalData.Co_PhysMemTotalMB);
				result = result || (this.entityData.Co_PhysMemFreeMB != this._originalData.Co_PhysMemFreeMB);
				result = result || (this.entityData.Co_HDiskTotalMB != this._originalData.Co_HDiskTotalMB);
				result = result || (this.entityData.Co_HDiskFreeMB != this._originalData.Co_HDiskFreeMB);
				result = result || (this.entityData.Co_HDiskSpoolerFreeMB != this._originalData.Co_HDiskSpoolerFreeMB);
				result = result || (this.entityData.Co_DiscoveryDate != this._originalData.Co_DiscoveryDate);
				result = result || (this.entityData.Co_BasicAttemptTime != this._originalData.Co_BasicAttemptTime);
				result = result || (this.entityData.Co_BasicFetchTime != this._originalData.Co_BasicFetchTime);
				result = result || (this.entityData.Co_DetailAttemptTime != this._originalData.Co_DetailAttemptTime);
				result = result || (this.entityData.Co_DetailFetchTime != this._originalData.Co_DetailFetchTime);
				result = result || (this.entityData.Co_CwwVersion != this._originalData.Co_CwwVersion);
				result = result || (this.entityData.Co_OSTypeString != this._originalData.Co_OSTypeString);
				result = result || (this.entityData.Co_OSArchitectureType != this._originalData.Co_OSArchitectureType);
			return result;
		}
		#endregion

		#region Collection Properties
		
		#endregion
		
		///<summary>
		///	Creates a deep copy of the current entity.
		/// </summary>
		public virtual DiscoveryComputers Copy()
		{				
			 // Assigns through the public setters, so the new instance raises its own column
			 // events and state changes while it is filled. Child collections and Source entities
			 // are not copied.
			 DiscoveryComputers copy = new DiscoveryComputers();
				copy.Co_CompRowID = this.Co_CompRowID;
				copy.Co_CompUID = this.Co_CompUID;
				copy.Co_DomNameCurrent = this.Co_DomNameCurrent;
				copy.Co_DomNamePrevious = this.Co_DomNamePrevious;
				copy.Co_CompNameCurrent = this.Co_CompNameCurrent;
				copy.Co_CompNamePrevious = this.Co_CompNamePrevious;
				copy.Co_NameDNS = this.Co_NameDNS;
				copy.Co_NameActiveDirectory = this.Co_NameActiveDirectory;
				copy.Co_HasBeenImported = this.Co_HasBeenImported;
				copy.Co_BasicDataStatusCode = this.Co_BasicDataStatusCode;
				copy.Co_DetailDataStatusCode = this.Co_DetailDataStatusCode;
				copy.Co_InMasterBrowserList = this.Co_InMasterBrowserList;
				copy.Co_ICMPPingState = this.Co_ICMPPingState;
				copy.Co_BestIPAddress = this.Co_BestIPAddress;
				copy.Co_BestMACAddress = this.Co_BestMACAddress;
				copy.Co_OSTypeID = this.Co_OSTypeID;
				copy.Co_OSVersion = this.Co_OSVersion;
				copy.Co_OSBuildNumber = this.Co_OSBuildNumber;
				copy.Co_OSComment = this.Co_OSComment;
				copy.Co_OSManufacturer = this.Co_OSManufacturer;
				copy.Co_OSSerialNumber = this.Co_OSSerialNumber;
				copy.Co_OSServicePackLevel = this.Co_OSServicePackLevel;
				copy.Co_OSOwnerName = this.Co_OSOwnerName;
				copy.Co_OSTimeZone = this.Co_OSTimeZone;
				copy.Co_CPUNumberOfProcessors = this.Co_CPUNumberOfProcessors;
				copy.Co_CPUType = this.Co_CPUType;
				copy.Co_CPUSpeedMhz = this.Co_CPUSpeedMhz;
				copy.Co_CPULoadPercent = this.Co_CPULoadPercent;
				copy.Co_DevType = this.Co_DevType;
				copy.Co_DevSerialNumber = this.Co_DevSerialNumber;
				copy.Co_DevManufacturer = this.Co_DevManufacturer;
				copy.Co_DevModel = this.Co_DevModel;
				copy.Co_DevChassisTypeBitField = this.Co_DevChassisTypeBitField;
				copy.Co_DevBIOSVersion = this.Co_DevBIOSVersion;
				copy.Co_PhysMemTotalMB = this.Co_PhysMemTotalMB;
				copy.Co_PhysMemFreeMB = this.Co_PhysMemFreeMB;
				copy.Co_HDiskTotalMB = this.Co_HDiskTotalMB;
				copy.Co_HDiskFreeMB = this.Co_HDiskFreeMB;
				copy.Co_HDiskSpoolerFreeMB = this.Co_HDiskSpoolerFreeMB;
				copy.Co_DiscoveryDate = this.Co_DiscoveryDate;
				copy.Co_BasicAttemptTime = this.Co_BasicAttemptTime;
				copy.Co_BasicFetchTime = this.Co_BasicFetchTime;
				copy.Co_DetailAttemptTime = this.Co_DetailAttemptTime;
				copy.Co_DetailFetchTime = this.Co_DetailFetchTime;
				copy.Co_CwwVersion = this.Co_CwwVersion;
				copy.Co_OSTypeString = this.Co_OSTypeString;
				copy.Co_OSArchitectureType = this.Co_OSArchitectureType;
			// Makes the copied values the copy's baseline, so the copy starts with no changed
			// columns.
			copy.AcceptChanges();	
			return copy;
		}
		
		#region ICloneable Members
		
		/// <summary>
		///	Creates a deep copy of the current entity.
		///		<remarks>IClonable.Clone() Member </remarks>
		/// </summary>
		public object Clone()
		{			
			// The same as Copy, returned as object to satisfy ICloneable.
			return this.Copy();
		}
		
		/// <summary>
		///	Creates a deep copy of the given object
		///		<param name="original">the instance to copy</param>
		///		<returns>A new copy with the same values as the original.</returns>
		///		<remarks>IClonable.Clone() Member </remarks>
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Any ICloneable is cloned through its own Clone. Other types throw
			// NotSupportedException instead of returning a shallow copy.
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion	
		
		#region Misc Methods
		/// <summary>
		/// Compares the values of two DiscoveryComputers object for equality.
		/// Source and Property Collections are ignored during the comparison.
		/// </summary>
	    /// <param name="toObject">An System.Object to compare with this instance or null.</param>
		public virtual bool CompareSettings(DiscoveryComputersBase toObject)
		{
			#pragma warning disable 162
			// A null argument gives false. Otherwise the call goes to the static column
			// comparison.
			if (toObject == null) return false;

			return DiscoveryComputersBase.Equals(this, toObject);
			#pragma warning restore 162
		}
		
		
		/// <summary>
		/// Compares the values of two DiscoveryComputers object for equality.
		/// Source and Property Collections are ignored during the comparison.
		/// </summary>
		/// <param name="Object1">An first DiscoveryComputers object to compare to a second object. (Cannot be null)</param>
		/// <param name="Object1">An second DiscoveryComputers object to compare to a first object. (Cannot be null)</param>
	    public static bool Equals(DiscoveryComputersBase Object1, DiscoveryComputersBase Object2)
		{
			#pragma warning disable 162
			// Two nulls count as equal, and exactly one null counts as unequal. Only after these
			// checks are both sides dereferenced.
			if (Object1 == null && Object2 == null) return true;
			
			if (((Object1 == null) && !(Object2 == null)) || (!(Object1 == null) && Object2 == null)) return false;

			// Every column is checked even after a mismatch is found. Strings use ordinal,
			// case-sensitive ==. Source entities and child collections are not compared.
			bool equal = true;
			if (Object1.Co_CompRowID != Object2.Co_CompRowID)
			{
				equal = false;
			}
			if (Object1.Co_CompUID != Object2.Co_CompUID)
			{
				equal = false;
			}
			if (Object1.Co_DomNameCurrent != Object2.Co_DomNameCurrent)
			{
				equal = false;
			}
			if (Object1.Co_DomNamePrevious != Object2.Co_DomNamePrevious)
			{
				equal = false;
			}
			if (Object1.Co_CompNameCurrent != Object2.Co_CompNameCurrent)
			{
				equal = false;
			}
			if (Object1.Co_CompNamePrevious != Object2.Co_CompNamePrevious)
			{
				equal = false;
			}
			if (Object1.Co_NameDNS != Object2.Co_NameDNS)
			{
				equal = false;
			}
			if (Object1.Co_NameActiveDirectory != Object2.Co_NameActiveDirectory)
			{
				equal = false;
			}
			if (Object1.Co_HasBeenImported != Object2.Co_HasBeenImported)
			{
				equal = false;
			}
			if (Object1.Co_BasicDataStatusCode != Object2.Co_BasicDataStatusCode)
			{
				equal = false;
			}
			if (Object1.Co_DetailDataStatusCode != Object2.Co_DetailDataStatusCode)
			{
				equal = false;
			}
			if (Object1.Co_InMasterBrowserList != Object2.Co_InMasterBrowserList)
			{
				equal = false;
			}
			if (Object1.Co_ICMPPingState != Object2.Co_ICMPPingState)
			{
				equal = false;
			}
			if (Object1.Co_BestIPAddress != Object2.Co_BestIPAddress)
			{
				equal = false;
			}
			if (Object1.Co_BestMACAddress != Object2.Co_BestMACAddress)
			{
				equal = false;
			}
			if (Object1.Co_OSTypeID != Object2.Co_OSTypeID)
			{
				equal = false;
			}
			if (Object1.Co_OSVersion != Object2.Co_OSVersion)
			{
				equal = false;
			}
			if (Object1.Co_OSBuildNumber != Object2.Co_OSBuildNumber)
			{
				equal = false;
			}
			if (Object1.Co_OSComment != Object2.Co_OSComment)
			{
				equal = false;
			}
			if (Object1.Co_OSManufacturer != Object2.Co_OSManufacturer)
			{
				equal = false;
			}
			if (Object1.Co_OSSerialNumber != Object2.Co_OSSerialNumber)
			{
				equal = false;
			}
			if (Object1.Co_OSServicePackLevel != Object2.Co_OSServicePackLevel)
			{
				equal = false;
			}
			if (Object1.Co_OSOwnerName != Object2.Co_OSOwnerName)
			{
				equal = false;
			}
			if (Object1.Co_OSTimeZone != Object2.Co_OSTimeZone)
			{
				equal = false;
			}
			if (Object1.Co_CPUNumberOfProcessors != Object2.Co_CPUNumberOfProcessors)
			{
				equal = false;
			}
			if (Object1.Co_CPUType != Object2.Co_CPUType)
			{
				equal = false;
			}
			if (Object1.Co_CPUSpeedMhz != Object2.Co_CPUSpeedMhz)
			{
				equal = false;
			}
			if (Object1.Co_CPULoadPercent != Object2.Co_CPULoadPercent)
			{
				equal = false;
			}
			if (Object1.Co_DevType != Object2.Co_DevType)
			{
				equal = false;
			}
			if (Object1.Co_DevSerialNumber != Object2.Co_DevSerialNumber)
			{
				equal = false;
			}
			if (Object1.Co_DevManufacturer != Object2.Co_DevManufacturer)
			{
				equal = false;
			}
			if (Object1.Co_DevModel != Object2.Co_DevModel)
			{
				equal = false;
			}
			if (Object1.Co_DevChassisTypeBitField != Object2.Co_DevChassisTypeBitField)
			{
				equal = false;
			}
			if (Object1.Co_DevBIOSVersion != Object2.Co_DevBIOSVersion)
			{
				equal = false;
			}
			if (Object1.Co_PhysMemTotalMB != Object2.Co_PhysMemTotalMB)
			{
				equal = false;
			}
			if (Object1.Co_PhysMemFreeMB != Object2.Co_PhysMemFreeMB)
			{
				equal = false;
			}
			if (Object1.Co_HDiskTotalMB != Object2.Co_HDiskTotalMB)
			{
				equal = false;
			}
			if (Object1.Co_HDiskFreeMB != Object2.Co_HDiskFreeMB)
			{
				equal = false;
			}
			if (Object1.Co_HDiskSpoolerFreeMB != Object2.Co_HDiskSpoolerFreeMB)
			{
				equal = false;
			}
			if (Object1.Co_DiscoveryDate != Object2.Co_DiscoveryDate)
			{
				equal = false;
			}
			if (Object1.Co_BasicAttemptTime != Object2.Co_BasicAttemptTime)
			{
				equal = false;
			}
			if (Object1.Co_BasicFetchTime != Object2.Co_BasicFetchTime)
			{
				equal = false;
			}
			if (Object1.Co_DetailAttemptTime != Object2.Co_DetailAttemptTime)
			{
				equal = false;
			}
			if (Object1.Co_DetailFetchTime != Object2.Co_DetailFetchTime)
			{
				equal = false;
			}
			if (Object1.Co_CwwVersion != Object2.Co_CwwVersion)
			{
				equal = false;
			}
			if (Object1.Co_OSTypeString != Object2.Co_OSTypeString)
			{
				equal = false;
			}
			if (Object1.Co_OSArchitectureType != Object2.Co_OSArchitectureType)
			{
				equal = false;
			}
		    return equal;
			#pragma warning restore 162
		}
		
		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values.
		/// </summary>
		/// <param name="obj">An System.Object to compare with this instance. obj must be a DiscoveryComputers object.</param>
		/// <returns>A signed integer that indicates the relative values of this instance and the obj parameter.</returns>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		#endregion		
		
		#region IComponent Members

		#region ISite - Site
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]	
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion

		#region DiscoveryComputers - Event    
		[field:System.NonSerialized]	
		public event EventHandler Disposed;
		#endregion
		#endregion
		
		#region IDisposable Members

		/// <summary>
		///  Clean up any resources being used by entity instance.
		/// </summary>
		public void Dispose()
		{
			// The parent link is dropped before Disposed is raised, so handlers no longer see this
			// entity as a member of its collection.
			this.parentCollection = null;
			Dispose(true);
			// Finalization is suppressed because the class defines no finalizer work beyond this
			// method.
			System.GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				// The handler is copied before the null check for the same race reason as the
				// column events.
				EventHandler handler = this.Disposed;
				if (handler != null) handler(this, EventArgs.Empty);

			}
		}
		#endregion
		
		#region IEntityId<DiscoveryComputersKey> Members
		private  DiscoveryComputersKey _entityId;
		
		/// <summary>
		/// 	Represents the unique identifier of an Entity
		/// </summary>
		/// <returns></returns>
		[System.Xml.Serialization.XmlIgnore()]
		public DiscoveryComputersKey EntityId
		{
			// Created lazily on first access and bound to this entity. The same key instance is
			// returned afterwards.
			get
			{
				if(_entityId == null)
					_entityId = new DiscoveryComputersKey(this);
					
				return _entityId;
			}
			set
			{
				// The entity sets itself as the key's owner before storing it. A null value clears
				// the key, and the next get builds a new one.
				if(value != null)
					value.Entity = this;
					
				_entityId = value;
			}
		}
		 
		#endregion
		
		#region EntityTrackingKey
		/// <summary>
		/// Gets the EntityTrackingKey value which acts as the key for an entity in second level cache.
		/// </summary>
		/// <value>
		/// EntityTrackingKey is a combination of full type name and EntityId.
		/// </value>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			// The key is built once, on the first read, from the row id at that moment. For
			// example, row id 42 gives "DiscoveryComputers42". Later changes to Co_CompRowID do
			// not alter the stored key.
			get	
			{
				if (entityTrackingKey == null)
				{
					entityTrackingKey = "DiscoveryComputers" + this.Co_CompRowID;  
				}
				return entityTrackingKey; 
			}
			// Assigning null is ignored, so the key cannot be reset to be rebuilt. Any non-null
			// value replaces it.
			set {if (value !=null ) {entityTrackingKey = value;}}
		}
		#endregion
		
		#region ToString Method
		///<summary>
		///	The ToString method prints out the values of all members of the table entity.
		///</summary>				
		public override string ToString() 
		{
			// Argument {47} is Environment.NewLine and {48} is the runtime type, so the output
			// starts with the type name and puts each column on its own line. Null reference and
			// nullable values print as empty text. Invariant culture keeps numbers and dates the
			// same on every machine.
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture,
				"{48}" +
				"{47}- Co_CompRowID: {0}{47}- Co_CompUID: {1}{47}- Co_DomNameCurrent: {2}{47}- Co_DomNamePrevious: {3}{47}- Co_CompNameCurrent: {4}{47}- Co_CompNamePrevious: {5}{47}- Co_NameDNS: {6}{47}- Co_NameActiveDirectory: {7}{47}- Co_HasBeenImported: {8}{47}- Co_BasicDataStatusCode: {9}{47}- Co_DetailDataStatusCode: {10}{47}- Co_InMasterBrowserList: {11}{47}- Co_ICMPPingState: {12}{47}- Co_BestIPAddress: {13}{47}- Co_BestMACAddress: {14}{47}- Co_OSTypeID: {15}{47}- Co_OSVersion: {16}{47}- Co_OSBuildNumber: {17}{47}- Co_OSComment: {18}{47}- Co_OSManufacturer: {19}{47}- Co_OSSerialNumber: {20}{47}- Co_OSServicePackLevel: {21}{47}- Co_OSOwnerName: {22}{47}- Co_OSTimeZone: {23}{47}- Co_CPUNumberOfProcessors: {24}{47}- Co_CPUType: {25}{47}- Co_CPUSpeedMhz: {26}{47}- Co_CPULoadPercent: {27}{47}- Co_DevType: {28}{47}- Co_DevSerialNumber: {29}{47}- Co_DevManufacturer: {30}{47}- Co_DevModel: {31}{47}- Co_DevChassisTypeBitField: {32}{47}- Co_DevBIOSVersion: {33}{47}- Co_PhysMemTotalMB: {34}{47}- Co_PhysMemFreeMB: {35}{47}- Co_HDiskTotalMB: {36}{47}- Co_HDiskFreeMB: {37}{47}- Co_HDiskSpoolerFreeMB: {38}{47}- Co_DiscoveryDate: {39}{47}- Co_BasicAttemptTime: {40}{47}- Co_BasicFetchTime: {41}{47}- Co_DetailAttemptTime: {42}{47}- Co_DetailFetchTime: {43}{47}- Co_CwwVersion: {44}{47}- Co_OSTypeString: {45}{47}- Co_OSArchitectureType: {46}{47}"
				, this.Co_CompRowID
				, this.Co_CompUID
				, this.Co_DomNameCurrent
				, (this.Co_DomNamePrevious == null ? System.String.Empty : this.Co_DomNamePrevious.ToString())
				, this.Co_CompNameCurrent
				, (this.Co_CompNamePrevious == null ? System.String.Empty : this.Co_CompNamePrevious.ToString())
				, (this.Co_NameDNS == null ? System.String.Empty : this.Co_NameDNS.ToString())
				, (this.Co_NameActiveDirectory == null ? System.String.Empty : this.Co_NameActiveDirectory.ToString())
				, this.Co_HasBeenImported
				, this.Co_BasicDataStatusCode
				, (this.Co_DetailDataStatusCode == null ? System.String.Empty : this.Co_DetailDataStatusCode.ToString())
				, (this.Co_InMasterBrowserList == null ? System.String.Empty : this.Co_InMasterBrowserList.ToString())
				, (this.Co_ICMPPingState == null ? System.String.Empty : this.Co_ICMPPingState.ToString())
				, (this.Co_BestIPAddress == null ? System.String.Empty : this.Co_BestIPAddress.ToString())
				, (this.Co_BestMACAddress == null ? System.String.Empty : this.Co_BestMACAddress.ToString())
				, this.Co_OSTypeID
				, (this.Co_OSVersion == null ? System.String.Empty : this.Co_OSVersion.ToString())
				, (this.Co_OSBuildNumber == null ? System.String.Empty : this.Co_OSBuildNumber.ToString())
				, (this.Co_OSComment == null ? System.String.Empty : this.Co_OSComment.ToString())
				, (this.Co_OSManufacturer == null ? System.String.Empty : this.Co_OSManufacturer.ToString())
				, (this.Co_OSSerialNumber == null ? System.String.Empty : this.Co_OSSerialNumber.ToString())
				, (this.Co_OSServicePackLevel == null ? System.String.Empty : this.Co_OSServicePackLevel.ToString())
				, (this.Co_OSOwnerName == null ? System.String.Empty : this.Co_OSOwnerName.ToString())
				, (this.Co_OSTimeZone == null ? System.String.Empty : this.Co_OSTimeZone.ToString())
				, (this.Co_CPUNumberOfProcessors == null ? System.String.Empty : this.Co_CPUNumberOfProcessors.ToString())
				, (this.Co_CPUType == null ? System.String.Empty : this.Co_CPUType.ToString())
				, (this.Co_CPUSpeedMhz == null ? System.String.Empty : this.Co_CPUSpeedMhz.ToString())
				, (this.Co_CPULoadPercent == null ? System.String.Empty : this.Co_CPULoadPercent.ToString())
				, this.Co_DevType
				, (this.Co_DevSerialNumber == null ? System.String.Empty : this.Co_DevSerialNumber.ToString())
				, (this.Co_DevManufacturer == null ? System.String.Empty : this.Co_DevManufacturer.ToString())
				, (this.Co_DevModel == null ? System.String.Empty : this.Co_DevModel.ToString())
				, (this.Co_DevChassisTypeBitField == null ? System.String.Empty : this.Co_DevChassisTypeBitField.ToString())
				, (this.Co_DevBIOSVersion == null ? System.String.Empty : this.Co_DevBIOSVersion.ToString())
				, (this.Co_PhysMemTotalMB == null ? System.String.Empty : this.Co_PhysMemTotalMB.ToString())
				, (this.Co_PhysMemFreeMB == null ? System.String.Empty : this.Co_PhysMemFreeMB.ToString())
				, (this.Co_HDiskTotalMB == null ? System.String.Empty : this.Co_HDiskTotalMB.ToString())
				, (this.Co_HDiskFreeMB == null ? System.String.Empty : this.Co_HDiskFreeMB.ToString())
				, (this.Co_HDiskSpoolerFreeMB == null ? System.String.Empty : this.Co_HDiskSpoolerFreeMB.ToString())
				, this.Co_DiscoveryDate
				, (this.Co_BasicAttemptTime == null ? System.String.Empty : this.Co_BasicAttemptTime.ToString())
				, (this.Co_BasicFetchTime == null ? System.String.Empty : this.Co_BasicFetchTime.ToString())
				, (this.Co_DetailAttemptTime == null ? System.String.Empty : this.Co_DetailAttemptTime.ToString())
				, (this.Co_DetailFetchTime == null ? System.String.Empty : this.Co_DetailFetchTime.ToString())
				, (this.Co_CwwVersion == null ? System.String.Empty : this.Co_CwwVersion.ToString())
				, (this.Co_OSTypeString == null ? System.String.Empty : this.Co_OSTypeString.ToString())
				, (this.Co_OSArchitectureType == null ? System.String.Empty : this.Co_OSArchitectureType.ToString())
				, System.Environment.NewLine
				, this.GetType()		
			);
		}
		#endregion
		
		#region Source Variables

        #endregion

        #region Source Parent Property Loaders
		#endregion Source Parent Property Loaders
		
		#region ValidationRules
		/// <summary>
		///	This method is called in the constructor and is used to initialize rules based validation.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Only Co_CompUID and Co_CompNameCurrent must be non-null. The length limits match the
			// sizes declared in the DataObjectField attributes on the properties. For example,
			// Co_BestMACAddress allows at most 12 characters and Co_OSTimeZone at most 6.
			this.ValidationRules.AddRule(Validation.CommonRules.NotNull, "Co_CompUID");
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_CompUID", 32));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_DomNamePrevious", 255));
			this.ValidationRules.AddRule(Validation.CommonRules.NotNull, "Co_CompNameCurrent");
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_CompNameCurrent", 255));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_CompNamePrevious", 255));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_NameDNS", 512));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_NameActiveDirectory", 512));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_BestIPAddress", 39));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_BestMACAddress", 12));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSVersion", 15));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSBuildNumber", 15));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSComment", 255));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSManufacturer", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSSerialNumber", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSServicePackLevel", 30));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSOwnerName", 255));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSTimeZone", 6));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_CPUType", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_DevSerialNumber", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_DevManufacturer", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_DevModel", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_DevBIOSVersion", 125));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_CwwVersion", 8));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSTypeString", 255));
			this.ValidationRules.AddRule(Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("Co_OSArchitectureType", 255));
		}
		#endregion
		
		#region Entity Data class used when Lazy Loading is on
		
		/// <summary>
		/// Holds the column values and lazily created child lists. The entity keeps three
		/// instances: working, original and edit backup.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable()]
		protected internal class DiscoveryComputersEntityData : ICloneable
		{
			public System.Int32 Co_CompRowID = default(System.Int32);
			/// <summary>
			/// The two non-null string columns start as empty strings rather than null. A new
			/// entity therefore passes NotNull without passing MaxLength's concerns, and ToString
			/// never meets null for them.
			/// </summary>
			public System.String Co_CompUID = string.Empty;
			public System.Int32 Co_DomNameCurrent = default(System.Int32);
			public System.String Co_DomNamePrevious = default(System.String);
			public System.String Co_CompNameCurrent = string.Empty;
			public System.String Co_CompNamePrevious = default(System.String);
			public System.String Co_NameDNS = default(System.String);
			public System.String Co_NameActiveDirectory = default(System.String);
			public System.Boolean Co_HasBeenImported = default(System.Boolean);
			public System.Int32 Co_BasicDataStatusCode = default(System.Int32);
			public System.Nullable<System.Int32> Co_DetailDataStatusCode = default(System.Nullable<System.Int32>);
			public System.Nullable<System.Boolean> Co_InMasterBrowserList = default(System.Nullable<System.Boolean>);
			public System.Nullable<System.Boolean> Co_ICMPPingState = default(System.Nullable<System.Boolean>);
			public System.String Co_BestIPAddress = default(System.String);
			public System.String Co_BestMACAddress = default(System.String);
			public System.Int32 Co_OSTypeID = default(System.Int32);
			public System.String Co_OSVersion = default(System.String);
			public System.String Co_OSBuildNumber = default(System.String);
			public System.String Co_OSComment = default(System.String);
			public System.String Co_OSManufacturer = default(System.String);
			public System.String Co_OSSerialNumber = default(System.String);
			public System.String Co_OSServicePackLevel = default(System.String);
			public System.String Co_OSOwnerName = default(System.String);
			public System.String Co_OSTimeZone = default(System.String);
			public System.Nullable<System.Byte> Co_CPUNumberOfProcessors = default(System.Nullable<System.Byte>);
			public System.String Co_CPUType = default(System.String);
			public System.Nullable<System.Int32> Co_CPUSpeedMhz = default(System.Nullable<System.Int32>);
			public System.Nullable<System.Int32> Co_CPULoadPercent = default(System.Nullable<System.Int32>);
			public System.Int32 Co_DevType = default(System.Int32);
			public System.String Co_DevSerialNumber = default(System.String);
			public System.String Co_DevManufacturer = default(System.String);
			public System.String Co_DevModel = default(System.String);
			public System.Nullable<System.Int32> Co_DevChassisTypeBitField = default(System.Nullable<System.Int32>);
			public System.String Co_DevBIOSVersion = default(System.String);
			public System.Nullable<System.Int32> Co_PhysMemTotalMB = default(System.Nullable<System.Int32>);
			public System.Nullable<System.Int32> Co_PhysMemFreeMB = default(System.Nullable<System.Int32>);
			public System.Nullable<System.Int32> Co_HDiskTotalMB = default(System.Nullable<System.Int32>);
			public System.Nullable<System.Int32> Co_HDiskFreeMB = default(System.Nullable<System.Int32>);
			public System.Nullable<System.Int32> Co_HDiskSpoolerFreeMB = default(System.Nullable<System.Int32>);
			/// <summary>
			/// The non-nullable date starts at DateTime.MinValue. The setter does not reject it.
			/// </summary>
			public System.DateTime Co_DiscoveryDate = System.DateTime.MinValue;
			public System.Nullable<System.DateTime> Co_BasicAttemptTime = default(System.Nullable<System.DateTime>);
			public System.Nullable<System.DateTime> Co_BasicFetchTime = default(System.Nullable<System.DateTime>);
			public System.Nullable<System.DateTime> Co_DetailAttemptTime = default(System.Nullable<System.DateTime>);
			public System.Nullable<System.DateTime> Co_DetailFetchTime = default(System.Nullable<System.DateTime>);
			public System.String Co_CwwVersion = default(System.String);
			public System.String Co_OSTypeString = default(System.String);
			public System.String Co_OSArchitectureType = default(System.String);

			private TList<Applications> applicationsAp_CompRowID;
			private TList<ComputerDiscoveredBy> computerDiscoveredByCdb_CompRowID;
			
			/// <summary>
			/// Clones the current object
			/// </summary>
			public object Clone()
			{
				// Copies the column fields and shares the child collections with the clone.
				// Restoring a snapshot therefore keeps the child lists that were loaded when it
				// was taken.
				DiscoveryComputersEntityData addData = new DiscoveryComputersEntityData();
				addData.Co_CompRowID = this.Co_CompRowID;
					addData.Co_CompUID = this.Co_CompUID;
					addData.Co_DomNameCurrent = this.Co_DomNameCurrent;
					addData.Co_DomNamePrevious = this.Co_DomNamePrevious;
					addData.Co_CompNameCurrent = this.Co_CompNameCurrent;
					addData.Co_CompNamePrevious = this.Co_CompNamePrevious;
					addData.Co_NameDNS = this.Co_NameDNS;
					addData.Co_NameActiveDirectory = this.Co_NameActiveDirectory;
					addData.Co_HasBeenImported = this.Co_HasBeenImported;
					addData.Co_BasicDataStatusCode = this.Co_BasicDataStatusCode;
					addData.Co_DetailDataStatusCode = this.Co_DetailDataStatusCode;
					addData.Co_InMasterBrowserList = this.Co_InMasterBrowserList;
					addData.Co_ICMPPingState = this.Co_ICMPPingState;
					addData.Co_BestIPAddress = this.Co_BestIPAddress;
					addData.Co_BestMACAddress = this.Co_BestMACAddress;
					addData.Co_OSTypeID = this.Co_OSTypeID;
					addData.Co_OSVersion = this.Co_OSVersion;
					addData.Co_OSBuildNumber = this.Co_OSBuildNumber;
					addData.Co_OSComment = this.Co_OSComment;
					addData.Co_OSManufacturer = this.Co_OSManufacturer;
					addData.Co_OSSerialNumber = this.Co_OSSerialNumber;
					addData.Co_OSServicePackLevel = this.Co_OSServicePackLevel;
					addData.Co_OSOwnerName = this.Co_OSOwnerName;
					addData.Co_OSTimeZone = this.Co_OSTimeZone;
					addData.Co_CPUNumberOfProcessors = this.Co_CPUNumberOfProcessors;
					addData.Co_CPUType = this.Co_CPUType;
					addData.Co_CPUSpeedMhz = this.Co_CPUSpeedMhz;
					addData.Co_CPULoadPercent = this.Co_CPULoadPercent;
					addData.Co_DevType = this.Co_DevType;
					addData.Co_DevSerialNumber = this.Co_DevSerialNumber;
					addData.Co_DevManufacturer = this.Co_DevManufacturer;
					addData.Co_DevModel = this.Co_DevModel;
					addData.Co_DevChassisTypeBitField = this.Co_DevChassisTypeBitField;
					addData.Co_DevBIOSVersion = this.Co_DevBIOSVersion;
					addData.Co_PhysMemTotalMB = this.Co_PhysMemTotalMB;
					addData.Co_PhysMemFreeMB = this.Co_PhysMemFreeMB;
					addData.Co_HDiskTotalMB = this.Co_HDiskTotalMB;
					addData.Co_HDiskFreeMB = this.Co_HDiskFreeMB;
					addData.Co_HDiskSpoolerFreeMB = this.Co_HDiskSpoolerFreeMB;
					addData.Co_DiscoveryDate = this.Co_DiscoveryDate;
					addData.Co_BasicAttemptTime = this.Co_BasicAttemptTime;
					addData.Co_BasicFetchTime = this.Co_BasicFetchTime;
					addData.Co_DetailAttemptTime = this.Co_DetailAttemptTime;
					addData.Co_DetailFetchTime = this.Co_DetailFetchTime;
					addData.Co_CwwVersion = this.Co_CwwVersion;
					addData.Co_OSTypeString = this.Co_OSTypeString;
					addData.Co_OSArchitectureType = this.Co_OSArchitectureType;
					addData.applicationsAp_CompRowID = this.applicationsAp_CompRowID;
					addData.computerDiscoveredByCdb_CompRowID = this.computerDiscoveredByCdb_CompRowID;
				return addData;
            }

			#region Child Properties
			/// <summary>
			/// Gets or sets the Collection of Applications for the current instance.
			/// </summary>
			public TList<Applications> ApplicationsCollection
			{
				get
				{
					// Created on first read, so callers always get a list, never null. Setting
					// null makes the next read create a new empty list.
					if(this.applicationsAp_CompRowID == null)
					{
						this.applicationsAp_CompRowID = new TList<Applications>();
					}
					
					return this.applicationsAp_CompRowID; 
				}
				set { this.applicationsAp_CompRowID = value; }
			}

			/// <summary>
			/// Gets or sets the Collection of ComputerDiscoveredBy for the current instance.
			/// </summary>
			public TList<ComputerDiscoveredBy> ComputerDiscoveredByCollection
			{
				get
				{
					if(this.computerDiscoveredByCdb_CompRowID == null)
					{
						this.computerDiscoveredByCdb_CompRowID = new TList<ComputerDiscoveredBy>();
					}
					
					return this.computerDiscoveredByCdb_CompRowID; 
				}
				set { this.computerDiscoveredByCdb_CompRowID = value; }
			}
			#endregion
		}
		#endregion
	} // End Class
} // End namespace
