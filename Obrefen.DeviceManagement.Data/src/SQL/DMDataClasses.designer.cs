#pragma warning disable 1591

namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrinterCustomColumns")]
	public partial class PrinterCustomColumn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _pcc_PrinterID;
		
		private string _pcc_Cust1;
		
		private string _pcc_Cust2;
		
		private string _pcc_Cust3;
		
		private string _pcc_Cust4;
		
		private string _pcc_Cust5;
		
		private EntityRef<printer> _printer;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void Onpcc_PrinterIDChanging(int value);
	partial void Onpcc_PrinterIDChanged();
	partial void Onpcc_Cust1Changing(string value);
	partial void Onpcc_Cust1Changed();
	partial void Onpcc_Cust2Changing(string value);
	partial void Onpcc_Cust2Changed();
	partial void Onpcc_Cust3Changing(string value);
	partial void Onpcc_Cust3Changed();
	partial void Onpcc_Cust4Changing(string value);
	partial void Onpcc_Cust4Changed();
	partial void Onpcc_Cust5Changing(string value);
	partial void Onpcc_Cust5Changed();
	#endregion
		
		public PrinterCustomColumn()
		{
			this._printer = default(EntityRef<printer>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcc_PrinterID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int pcc_PrinterID
		{
			get
			{
				return this._pcc_PrinterID;
			}
			set
			{
				if ((this._pcc_PrinterID != value))
				{
					if (this._printer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onpcc_PrinterIDChanging(value);
					this.SendPropertyChanging();
					this._pcc_PrinterID = value;
					this.SendPropertyChanged("pcc_PrinterID");
					this.Onpcc_PrinterIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcc_Cust1", DbType="NVarChar(255)")]
		public string pcc_Cust1
		{
			get
			{
				return this._pcc_Cust1;
			}
			set
			{
				if ((this._pcc_Cust1 != value))
				{
					this.Onpcc_Cust1Changing(value);
					this.SendPropertyChanging();
					this._pcc_Cust1 = value;
					this.SendPropertyChanged("pcc_Cust1");
					this.Onpcc_Cust1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcc_Cust2", DbType="NVarChar(255)")]
		public string pcc_Cust2
		{
			get
			{
				return this._pcc_Cust2;
			}
			set
			{
				if ((this._pcc_Cust2 != value))
				{
					this.Onpcc_Cust2Changing(value);
					this.SendPropertyChanging();
					this._pcc_Cust2 = value;
					this.SendPropertyChanged("pcc_Cust2");
					this.Onpcc_Cust2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcc_Cust3", DbType="NVarChar(255)")]
		public string pcc_Cust3
		{
			get
			{
				return this._pcc_Cust3;
			}
			set
			{
				if ((this._pcc_Cust3 != value))
				{
					this.Onpcc_Cust3Changing(value);
					this.SendPropertyChanging();
					this._pcc_Cust3 = value;
					this.SendPropertyChanged("pcc_Cust3");
					this.Onpcc_Cust3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcc_Cust4", DbType="NVarChar(255)")]
		public string pcc_Cust4
		{
			get
			{
				return this._pcc_Cust4;
			}
			set
			{
				if ((this._pcc_Cust4 != value))
				{
					this.Onpcc_Cust4Changing(value);
					this.SendPropertyChanging();
					this._pcc_Cust4 = value;
					this.SendPropertyChanged("pcc_Cust4");
					this.Onpcc_Cust4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcc_Cust5", DbType="NVarChar(255)")]
		public string pcc_Cust5
		{
			get
			{
				return this._pcc_Cust5;
			}
			set
			{
				if ((this._pcc_Cust5 != value))
				{
					this.Onpcc_Cust5Changing(value);
					this.SendPropertyChanging();
					this._pcc_Cust5 = value;
					this.SendPropertyChanged("pcc_Cust5");
					this.Onpcc_Cust5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="printer_PrinterCustomColumn", Storage="_printer", ThisKey="pcc_PrinterID", OtherKey="p_printerID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public printer printer
		{
			get
			{
				return this._printer.Entity;
			}
			set
			{
				printer previousValue = this._printer.Entity;
				if (((previousValue != value) 
							|| (this._printer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._printer.Entity = null;
						previousValue.PrinterCustomColumn = null;
					}
					this._printer.Entity = value;
					if ((value != null))
					{
						value.PrinterCustomColumn = this;
						this._pcc_PrinterID = value.p_printerID;
					}
					else
					{
						this._pcc_PrinterID = default(int);
					}
					this.SendPropertyChanged("printer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailNotification")]
	public partial class EmailNotification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _en_ID;
		
		private string _en_EmailAddresses;
		
		private System.Nullable<bool> _en_AutomaticSubject;
		
		private string _en_CustomSubjectText;
		
		private System.Nullable<int> _en_CustomNoteType;
		
		private string _en_CustomBodyText;
		
		private System.Nullable<bool> _en_EmailEnabled;
		
		private System.Nullable<int> _en_NotificationType;
		
		private System.Nullable<System.DateTime> _en_DateModified;
		
		private System.Nullable<System.DateTime> _en_DateInserted;

		private string _en_LangID;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void Onen_IDChanging(int value);
	partial void Onen_IDChanged();
	partial void Onen_EmailAddressesChanging(string value);
	partial void Onen_EmailAddressesChanged();
	partial void Onen_AutomaticSubjectChanging(System.Nullable<bool> value);
	partial void Onen_AutomaticSubjectChanged();
	partial void Onen_CustomSubjectTextChanging(string value);
	partial void Onen_CustomSubjectTextChanged();
	partial void Onen_CustomNoteTypeChanging(System.Nullable<int> value);
	partial void Onen_CustomNoteTypeChanged();
	partial void Onen_CustomBodyTextChanging(string value);
	partial void Onen_CustomBodyTextChanged();
	partial void Onen_EmailEnabledChanging(System.Nullable<bool> value);
	partial void Onen_EmailEnabledChanged();
	partial void Onen_NotificationTypeChanging(System.Nullable<int> value);
	partial void Onen_NotificationTypeChanged();
	partial void Onen_DateModifiedChanging(System.Nullable<System.DateTime> value);
	partial void Onen_DateModifiedChanged();
	partial void Onen_DateInsertedChanging(System.Nullable<System.DateTime> value);
	partial void Onen_DateInsertedChanged();
	partial void Onen_LangIDChanging(string value);
	partial void Onen_LangIDChanged();
	#endregion
		
		public EmailNotification()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int en_ID
		{
			get
			{
				return this._en_ID;
			}
			set
			{
				if ((this._en_ID != value))
				{
					this.Onen_IDChanging(value);
					this.SendPropertyChanging();
					this._en_ID = value;
					this.SendPropertyChanged("en_ID");
					this.Onen_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_EmailAddresses", DbType="NVarChar(512)")]
		public string en_EmailAddresses
		{
			get
			{
				return this._en_EmailAddresses;
			}
			set
			{
				if ((this._en_EmailAddresses != value))
				{
					this.Onen_EmailAddressesChanging(value);
					this.SendPropertyChanging();
					this._en_EmailAddresses = value;
					this.SendPropertyChanged("en_EmailAddresses");
					this.Onen_EmailAddressesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_AutomaticSubject", DbType="Bit")]
		public System.Nullable<bool> en_AutomaticSubject
		{
			get
			{
				return this._en_AutomaticSubject;
			}
			set
			{
				if ((this._en_AutomaticSubject != value))
				{
					this.Onen_AutomaticSubjectChanging(value);
					this.SendPropertyChanging();
					this._en_AutomaticSubject = value;
					this.SendPropertyChanged("en_AutomaticSubject");
					this.Onen_AutomaticSubjectChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_CustomSubjectText", DbType="NVarChar(256)")]
		public string en_CustomSubjectText
		{
			get
			{
				return this._en_CustomSubjectText;
			}
			set
			{
				if ((this._en_CustomSubjectText != value))
				{
					this.Onen_CustomSubjectTextChanging(value);
					this.SendPropertyChanging();
					this._en_CustomSubjectText = value;
					this.SendPropertyChanged("en_CustomSubjectText");
					this.Onen_CustomSubjectTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_CustomNoteType", DbType="Int")]
		public System.Nullable<int> en_CustomNoteType
		{
			get
			{
				return this._en_CustomNoteType;
			}
			set
			{
				if ((this._en_CustomNoteType != value))
				{
					this.Onen_CustomNoteTypeChanging(value);
					this.SendPropertyChanging();
					this._en_CustomNoteType = value;
					this.SendPropertyChanged("en_CustomNoteType");
					this.Onen_CustomNoteTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_CustomBodyText", DbType="NVarChar(1024)")]
		public string en_CustomBodyText
		{
			get
			{
				return this._en_CustomBodyText;
			}
			set
			{
				if ((this._en_CustomBodyText != value))
				{
					this.Onen_CustomBodyTextChanging(value);
					this.SendPropertyChanging();
					this._en_CustomBodyText = value;
					this.SendPropertyChanged("en_CustomBodyText");
					this.Onen_CustomBodyTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_EmailEnabled", DbType="Bit")]
		public System.Nullable<bool> en_EmailEnabled
		{
			get
			{
				return this._en_EmailEnabled;
			}
			set
			{
				if ((this._en_EmailEnabled != value))
				{
					this.Onen_EmailEnabledChanging(value);
					this.SendPropertyChanging();
					this._en_EmailEnabled = value;
					this.SendPropertyChanged("en_EmailEnabled");
					this.Onen_EmailEnabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_NotificationType", DbType="Int")]
		public System.Nullable<int> en_NotificationType
		{
			get
			{
				return this._en_NotificationType;
			}
			set
			{
				if ((this._en_NotificationType != value))
				{
					this.Onen_NotificationTypeChanging(value);
					this.SendPropertyChanging();
					this._en_NotificationType = value;
					this.SendPropertyChanged("en_NotificationType");
					this.Onen_NotificationTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_DateModified", DbType="DateTime")]
		public System.Nullable<System.DateTime> en_DateModified
		{
			get
			{
				return this._en_DateModified;
			}
			set
			{
				if ((this._en_DateModified != value))
				{
					this.Onen_DateModifiedChanging(value);
					this.SendPropertyChanging();
					this._en_DateModified = value;
					this.SendPropertyChanged("en_DateModified");
					this.Onen_DateModifiedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_DateInserted", DbType="DateTime")]
		public System.Nullable<System.DateTime> en_DateInserted
		{
			get
			{
				return this._en_DateInserted;
			}
			set
			{
				if ((this._en_DateInserted != value))
				{
					this.Onen_DateInsertedChanging(value);
					this.SendPropertyChanging();
					this._en_DateInserted = value;
					this.SendPropertyChanged("en_DateInserted");
					this.Onen_DateInsertedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_en_LangID", DbType="NVarChar(50)")]
		public string en_LangID
		{
			get
			{
				return this._en_LangID;
			}
			set
			{
				if ((this._en_LangID != value))
				{
					this.Onen_LangIDChanging(value);
					this.SendPropertyChanging();
					this._en_LangID = value;
					this.SendPropertyChanged("en_LangID");
					this.Onen_LangIDChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BreachNotifyItem")]
	public partial class BreachNotifyItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _bni_id;
		
		private System.Nullable<System.DateTime> _bni_breachDateTime;
		
		private string _bni_macAddress;
		
		private string _bni_userName;
		
		private string _bni_processName;
		
		private string _bni_objectTamperedWith;
		
		private string _bni_tamperingType;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void Onbni_idChanging(long value);
	partial void Onbni_idChanged();
	partial void Onbni_breachDateTimeChanging(System.Nullable<System.DateTime> value);
	partial void Onbni_breachDateTimeChanged();
	partial void Onbni_macAddressChanging(string value);
	partial void Onbni_macAddressChanged();
	partial void Onbni_userNameChanging(string value);
	partial void Onbni_userNameChanged();
	partial void Onbni_processNameChanging(string value);
	partial void Onbni_processNameChanged();
	partial void Onbni_objectTamperedWithChanging(string value);
	partial void Onbni_objectTamperedWithChanged();
	partial void Onbni_tamperingTypeChanging(string value);
	partial void Onbni_tamperingTypeChanged();
	#endregion
		
		public BreachNotifyItem()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long bni_id
		{
			get
			{
				return this._bni_id;
			}
			set
			{
				if ((this._bni_id != value))
				{
					this.Onbni_idChanging(value);
					this.SendPropertyChanging();
					this._bni_id = value;
					this.SendPropertyChanged("bni_id");
					this.Onbni_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_breachDateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> bni_breachDateTime
		{
			get
			{
				return this._bni_breachDateTime;
			}
			set
			{
				if ((this._bni_breachDateTime != value))
				{
					this.Onbni_breachDateTimeChanging(value);
					this.SendPropertyChanging();
					this._bni_breachDateTime = value;
					this.SendPropertyChanged("bni_breachDateTime");
					this.Onbni_breachDateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_macAddress", DbType="NVarChar(25)")]
		public string bni_macAddress
		{
			get
			{
				return this._bni_macAddress;
			}
			set
			{
				if ((this._bni_macAddress != value))
				{
					this.Onbni_macAddressChanging(value);
					this.SendPropertyChanging();
					this._bni_macAddress = value;
					this.SendPropertyChanged("bni_macAddress");
					this.Onbni_macAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_userName", DbType="NVarChar(255)")]
		public string bni_userName
		{
			get
			{
				return this._bni_userName;
			}
			set
			{
				if ((this._bni_userName != value))
				{
					this.Onbni_userNameChanging(value);
					this.SendPropertyChanging();
					this._bni_userName = value;
					this.SendPropertyChanged("bni_userName");
					this.Onbni_userNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_processName", DbType="NVarChar(255)")]
		public string bni_processName
		{
			get
			{
				return this._bni_processName;
			}
			set
			{
				if ((this._bni_processName != value))
				{
					this.Onbni_processNameChanging(value);
					this.SendPropertyChanging();
					this._bni_processName = value;
					this.SendPropertyChanged("bni_processName");
					this.Onbni_processNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_objectTamperedWith", DbType="NVarChar(255)")]
		public string bni_objectTamperedWith
		{
			get
			{
				return this._bni_objectTamperedWith;
			}
			set
			{
				if ((this._bni_objectTamperedWith != value))
				{
					this.Onbni_objectTamperedWithChanging(value);
					this.SendPropertyChanging();
					this._bni_objectTamperedWith = value;
					this.SendPropertyChanged("bni_objectTamperedWith");
					this.Onbni_objectTamperedWithChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bni_tamperingType", DbType="NVarChar(255)")]
		public string bni_tamperingType
		{
			get
			{
				return this._bni_tamperingType;
			}
			set
			{
				if ((this._bni_tamperingType != value))
				{
					this.Onbni_tamperingTypeChanging(value);
					this.SendPropertyChanging();
					this._bni_tamperingType = value;
					this.SendPropertyChanged("bni_tamperingType");
					this.Onbni_tamperingTypeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NewCSSecurityMcAfee")]
	public partial class NewCSSecurityMcAfee : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _SecurityIDFK;
		
		private System.Nullable<bool> _SecurityLevelEnabled;
		
		private System.Nullable<int> _SecurityLevelValue;
		
		private System.Nullable<bool> _RegisteredServerEnabled;
		
		private string _RegisteredServerValue;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnSecurityIDFKChanging(System.Guid value);
	partial void OnSecurityIDFKChanged();
	partial void OnSecurityLevelEnabledChanging(System.Nullable<bool> value);
	partial void OnSecurityLevelEnabledChanged();
	partial void OnSecurityLevelValueChanging(System.Nullable<int> value);
	partial void OnSecurityLevelValueChanged();
	partial void OnRegisteredServerEnabledChanging(System.Nullable<bool> value);
	partial void OnRegisteredServerEnabledChanged();
	partial void OnRegisteredServerValueChanging(string value);
	partial void OnRegisteredServerValueChanged();
	#endregion
		
		public NewCSSecurityMcAfee()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecurityIDFK", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid SecurityIDFK
		{
			get
			{
				return this._SecurityIDFK;
			}
			set
			{
				if ((this._SecurityIDFK != value))
				{
					this.OnSecurityIDFKChanging(value);
					this.SendPropertyChanging();
					this._SecurityIDFK = value;
					this.SendPropertyChanged("SecurityIDFK");
					this.OnSecurityIDFKChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecurityLevelEnabled", DbType="Bit")]
		public System.Nullable<bool> SecurityLevelEnabled
		{
			get
			{
				return this._SecurityLevelEnabled;
			}
			set
			{
				if ((this._SecurityLevelEnabled != value))
				{
					this.OnSecurityLevelEnabledChanging(value);
					this.SendPropertyChanging();
					this._SecurityLevelEnabled = value;
					this.SendPropertyChanged("SecurityLevelEnabled");
					this.OnSecurityLevelEnabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecurityLevelValue", DbType="Int")]
		public System.Nullable<int> SecurityLevelValue
		{
			get
			{
				return this._SecurityLevelValue;
			}
			set
			{
				if ((this._SecurityLevelValue != value))
				{
					this.OnSecurityLevelValueChanging(value);
					this.SendPropertyChanging();
					this._SecurityLevelValue = value;
					this.SendPropertyChanged("SecurityLevelValue");
					this.OnSecurityLevelValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredServerEnabled", DbType="Bit")]
		public System.Nullable<bool> RegisteredServerEnabled
		{
			get
			{
				return this._RegisteredServerEnabled;
			}
			set
			{
				if ((this._RegisteredServerEnabled != value))
				{
					this.OnRegisteredServerEnabledChanging(value);
					this.SendPropertyChanging();
					this._RegisteredServerEnabled = value;
					this.SendPropertyChanged("RegisteredServerEnabled");
					this.OnRegisteredServerEnabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredServerValue", DbType="NVarChar(250)")]
		public string RegisteredServerValue
		{
			get
			{
				return this._RegisteredServerValue;
			}
			set
			{
				if ((this._RegisteredServerValue != value))
				{
					this.OnRegisteredServerValueChanging(value);
					this.SendPropertyChanging();
					this._RegisteredServerValue = value;
					this.SendPropertyChanged("RegisteredServerValue");
					this.OnRegisteredServerValueChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AuditLogDownload")]
	public partial class AuditLogDownload : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AuditLogDownloadID;
		
		private System.Nullable<int> _AuditLogTotalPrinters;
		
		private System.Nullable<int> _AuditLogPrinterCount;
		
		private System.Nullable<bool> _AuditLogAbort;
		
		private System.Nullable<System.DateTime> _DateInserted;
		
		private System.Nullable<System.DateTime> _DateUpdated;
		
		private System.Nullable<System.DateTime> _DateStarted;
		
		private System.Nullable<int> _NumberSucceeded;
		
		private System.Nullable<int> _NumberFailed;
		
		private System.Nullable<System.DateTime> _DateFinished;
		
		private System.Nullable<int> _NumberNotSupported;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnAuditLogDownloadIDChanging(int value);
	partial void OnAuditLogDownloadIDChanged();
	partial void OnAuditLogTotalPrintersChanging(System.Nullable<int> value);
	partial void OnAuditLogTotalPrintersChanged();
	partial void OnAuditLogPrinterCountChanging(System.Nullable<int> value);
	partial void OnAuditLogPrinterCountChanged();
	partial void OnAuditLogAbortChanging(System.Nullable<bool> value);
	partial void OnAuditLogAbortChanged();
	partial void OnDateInsertedChanging(System.Nullable<System.DateTime> value);
	partial void OnDateInsertedChanged();
	partial void OnDateUpdatedChanging(System.Nullable<System.DateTime> value);
	partial void OnDateUpdatedChanged();
	partial void OnDateStartedChanging(System.Nullable<System.DateTime> value);
	partial void OnDateStartedChanged();
	partial void OnNumberSucceededChanging(System.Nullable<int> value);
	partial void OnNumberSucceededChanged();
	partial void OnNumberFailedChanging(System.Nullable<int> value);
	partial void OnNumberFailedChanged();
	partial void OnDateFinishedChanging(System.Nullable<System.DateTime> value);
	partial void OnDateFinishedChanged();
	partial void OnNumberNotSupportedChanging(System.Nullable<int> value);
	partial void OnNumberNotSupportedChanged();
	#endregion
		
		public AuditLogDownload()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditLogDownloadID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AuditLogDownloadID
		{
			get
			{
				return this._AuditLogDownloadID;
			}
			set
			{
				if ((this._AuditLogDownloadID != value))
				{
					this.OnAuditLogDownloadIDChanging(value);
					this.SendPropertyChanging();
					this._AuditLogDownloadID = value;
					this.SendPropertyChanged("AuditLogDownloadID");
					this.OnAuditLogDownloadIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditLogTotalPrinters", DbType="Int")]
		public System.Nullable<int> AuditLogTotalPrinters
		{
			get
			{
				return this._AuditLogTotalPrinters;
			}
			set
			{
				if ((this._AuditLogTotalPrinters != value))
				{
					this.OnAuditLogTotalPrintersChanging(value);
					this.SendPropertyChanging();
					this._AuditLogTotalPrinters = value;
					this.SendPropertyChanged("AuditLogTotalPrinters");
					this.OnAuditLogTotalPrintersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditLogPrinterCount", DbType="Int")]
		public System.Nullable<int> AuditLogPrinterCount
		{
			get
			{
				return this._AuditLogPrinterCount;
			}
			set
			{
				if ((this._AuditLogPrinterCount != value))
				{
					this.OnAuditLogPrinterCountChanging(value);
					this.SendPropertyChanging();
					this._AuditLogPrinterCount = value;
					this.SendPropertyChanged("AuditLogPrinterCount");
					this.OnAuditLogPrinterCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditLogAbort", DbType="Bit")]
		public System.Nullable<bool> AuditLogAbort
		{
			get
			{
				return this._AuditLogAbort;
			}
			set
			{
				if ((this._AuditLogAbort != value))
				{
					this.OnAuditLogAbortChanging(value);
					this.SendPropertyChanging();
					this._AuditLogAbort = value;
					this.SendPropertyChanged("AuditLogAbort");
					this.OnAuditLogAbortChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateInserted", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateInserted
		{
			get
			{
				return this._DateInserted;
			}
			set
			{
				if ((this._DateInserted != value))
				{
					this.OnDateInsertedChanging(value);
					this.SendPropertyChanging();
					this._DateInserted = value;
					this.SendPropertyChanged("DateInserted");
					this.OnDateInsertedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateUpdated", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateUpdated
		{
			get
			{
				return this._DateUpdated;
			}
			set
			{
				if ((this._DateUpdated != value))
				{
					this.OnDateUpdatedChanging(value);
					this.SendPropertyChanging();
					this._DateUpdated = value;
					this.SendPropertyChanged("DateUpdated");
					this.OnDateUpdatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateStarted", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateStarted
		{
			get
			{
				return this._DateStarted;
			}
			set
			{
				if ((this._DateStarted != value))
				{
					this.OnDateStartedChanging(value);
					this.SendPropertyChanging();
					this._DateStarted = value;
					this.SendPropertyChanged("DateStarted");
					this.OnDateStartedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberSucceeded", DbType="Int")]
		public System.Nullable<int> NumberSucceeded
		{
			get
			{
				return this._NumberSucceeded;
			}
			set
			{
				if ((this._NumberSucceeded != value))
				{
					this.OnNumberSucceededChanging(value);
					this.SendPropertyChanging();
					this._NumberSucceeded = value;
					this.SendPropertyChanged("NumberSucceeded");
					this.OnNumberSucceededChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberFailed", DbType="Int")]
		public System.Nullable<int> NumberFailed
		{
			get
			{
				return this._NumberFailed;
			}
			set
			{
				if ((this._NumberFailed != value))
				{
					this.OnNumberFailedChanging(value);
					this.SendPropertyChanging();
					this._NumberFailed = value;
					this.SendPropertyChanged("NumberFailed");
					this.OnNumberFailedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateFinished", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateFinished
		{
			get
			{
				return this._DateFinished;
			}
			set
			{
				if ((this._DateFinished != value))
				{
					this.OnDateFinishedChanging(value);
					this.SendPropertyChanging();
					this._DateFinished = value;
					this.SendPropertyChanged("DateFinished");
					this.OnDateFinishedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberNotSupported", DbType="Int")]
		public System.Nullable<int> NumberNotSupported
		{
			get
			{
				return this._NumberNotSupported;
			}
			set
			{
				if ((this._NumberNotSupported != value))
				{
					this.OnNumberNotSupportedChanging(value);
					this.SendPropertyChanging();
					this._NumberNotSupported = value;
					this.SendPropertyChanged("NumberNotSupported");
					this.OnNumberNotSupportedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
