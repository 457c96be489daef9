#pragma warning disable 1591

namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Mobile printing administrator settings keyed by MobilePrintAdminID. The class itself does
	/// not limit the table to a single row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MobilePrintAdmin")]
	public class MobilePrintAdmin : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _MobilePrintAdminID;
		
		private bool _IsMobilePrintEnabled;
		
		private int _OnUnknownEmail;
		
		private bool _ChallengeNonEIPForUser;
		
		private bool _SetMobilePrintEnabledForUser;
		
		private bool _AdminEmailAddressEnabled;
		
		private string _AdminEmailAddressValue;
		
		private System.Nullable<bool> _AutomaticPruningConfigured;
		
		private System.Nullable<int> _DataToKeepDays;
		
		private System.Nullable<int> _DataToKeepHours;
		
		private System.Nullable<System.DateTime> _NextScheduledTime;
		
		private System.Nullable<bool> _EmailRestricted;
		
		private System.Nullable<int> _PrintAlias;

		public MobilePrintAdmin()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MobilePrintAdminID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid MobilePrintAdminID
		{
			get
			{
				return this._MobilePrintAdminID;
			}
			set
			{
				if ((this._MobilePrintAdminID != value))
				{
					this.SendPropertyChanging();
					this._MobilePrintAdminID = value;
					this.SendPropertyChanged("MobilePrintAdminID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMobilePrintEnabled", DbType="Bit NOT NULL")]
		public bool IsMobilePrintEnabled
		{
			get
			{
				return this._IsMobilePrintEnabled;
			}
			set
			{
				if ((this._IsMobilePrintEnabled != value))
				{
					this.SendPropertyChanging();
					this._IsMobilePrintEnabled = value;
					this.SendPropertyChanged("IsMobilePrintEnabled");
				}
			}
		}
		
		/// <summary>
		/// A plain Int NOT NULL with no range check here. A new instance carries 0 until this is
		/// set, and 0 is what gets inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnUnknownEmail", DbType="Int NOT NULL")]
		public int OnUnknownEmail
		{
			get
			{
				return this._OnUnknownEmail;
			}
			set
			{
				if ((this._OnUnknownEmail != value))
				{
					this.SendPropertyChanging();
					this._OnUnknownEmail = value;
					this.SendPropertyChanged("OnUnknownEmail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChallengeNonEIPForUser", DbType="Bit NOT NULL")]
		public bool ChallengeNonEIPForUser
		{
			get
			{
				return this._ChallengeNonEIPForUser;
			}
			set
			{
				if ((this._ChallengeNonEIPForUser != value))
				{
					this.SendPropertyChanging();
					this._ChallengeNonEIPForUser = value;
					this.SendPropertyChanged("ChallengeNonEIPForUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetMobilePrintEnabledForUser", DbType="Bit NOT NULL")]
		public bool SetMobilePrintEnabledForUser
		{
			get
			{
				return this._SetMobilePrintEnabledForUser;
			}
			set
			{
				if ((this._SetMobilePrintEnabledForUser != value))
				{
					this.SendPropertyChanging();
					this._SetMobilePrintEnabledForUser = value;
					this.SendPropertyChanged("SetMobilePrintEnabledForUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdminEmailAddressEnabled", DbType="Bit NOT NULL")]
		public bool AdminEmailAddressEnabled
		{
			get
			{
				return this._AdminEmailAddressEnabled;
			}
			set
			{
				if ((this._AdminEmailAddressEnabled != value))
				{
					this.SendPropertyChanging();
					this._AdminEmailAddressEnabled = value;
					this.SendPropertyChanged("AdminEmailAddressEnabled");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of AdminEmailAddressEnabled. Nothing here requires a value when the
		/// flag is true or clears it when the flag is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdminEmailAddressValue", DbType="NVarChar(255)")]
		public string AdminEmailAddressValue
		{
			get
			{
				return this._AdminEmailAddressValue;
			}
			set
			{
				if ((this._AdminEmailAddressValue != value))
				{
					this.SendPropertyChanging();
					this._AdminEmailAddressValue = value;
					this.SendPropertyChanged("AdminEmailAddressValue");
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit, so null is a third state distinct from false; code reading it has to
		/// decide how to treat null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutomaticPruningConfigured", DbType="Bit")]
		public System.Nullable<bool> AutomaticPruningConfigured
		{
			get
			{
				return this._AutomaticPruningConfigured;
			}
			set
			{
				if ((this._AutomaticPruningConfigured != value))
				{
					this.SendPropertyChanging();
					this._AutomaticPruningConfigured = value;
					this.SendPropertyChanged("AutomaticPruningConfigured");
				}
			}
		}
		
		/// <summary>
		/// Nullable, with no range check here, so null or negative values pass to the database
		/// unchanged. Days and hours are separate columns, and nothing in this class combines them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataToKeepDays", DbType="Int")]
		public System.Nullable<int> DataToKeepDays
		{
			get
			{
				return this._DataToKeepDays;
			}
			set
			{
				if ((this._DataToKeepDays != value))
				{
					this.SendPropertyChanging();
					this._DataToKeepDays = value;
					this.SendPropertyChanged("DataToKeepDays");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataToKeepHours", DbType="Int")]
		public System.Nullable<int> DataToKeepHours
		{
			get
			{
				return this._DataToKeepHours;
			}
			set
			{
				if ((this._DataToKeepHours != value))
				{
					this.SendPropertyChanging();
					this._DataToKeepHours = value;
					this.SendPropertyChanged("DataToKeepHours");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so an unset schedule is stored as null rather than the default DateTime, which
		/// the SQL DateTime column could not hold. Any value that is set must still fall on or
		/// after 1753.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextScheduledTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> NextScheduledTime
		{
			get
			{
				return this._NextScheduledTime;
			}
			set
			{
				if ((this._NextScheduledTime != value))
				{
					this.SendPropertyChanging();
					this._NextScheduledTime = value;
					this.SendPropertyChanged("NextScheduledTime");
				}
			}
		}
		
		/// <summary>
		/// As with AutomaticPruningConfigured, null is kept apart from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailRestricted", DbType="Bit")]
		public System.Nullable<bool> EmailRestricted
		{
			get
			{
				return this._EmailRestricted;
			}
			set
			{
				if ((this._EmailRestricted != value))
				{
					this.SendPropertyChanging();
					this._EmailRestricted = value;
					this.SendPropertyChanged("EmailRestricted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintAlias", DbType="Int")]
		public System.Nullable<int> PrintAlias
		{
			get
			{
				return this._PrintAlias;
			}
			set
			{
				if ((this._PrintAlias != value))
				{
					this.SendPropertyChanging();
					this._PrintAlias = value;
					this.SendPropertyChanged("PrintAlias");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Listeners learn only that something in this instance is about to change, since no
		/// property name is passed.
		/// </summary>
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
