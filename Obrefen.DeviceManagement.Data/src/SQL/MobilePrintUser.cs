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
	/// Mobile printing settings for one user. UserID holds the owning user's key by value only; no
	/// association is mapped, so nothing in this class keeps the two tables in step.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MobilePrintUser")]
	public class MobilePrintUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _MobilePrintUserID;
		
		private System.Guid _UserID;
		
		private bool _Enabled;
		
		private bool _ChallengeNonEip;
		
		private string _PIN;
		
		private string _ExtendedData;

		private string _MobilePrintHistory;

		public MobilePrintUser()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MobilePrintUserID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid MobilePrintUserID
		{
			get
			{
				return this._MobilePrintUserID;
			}
			set
			{
				if ((this._MobilePrintUserID != value))
				{
					this.SendPropertyChanging();
					this._MobilePrintUserID = value;
					this.SendPropertyChanged("MobilePrintUserID");
				}
			}
		}
		
		/// <summary>
		/// This is not the primary key, and nothing here stops two rows from carrying the same
		/// UserID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit NOT NULL")]
		public bool Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				if ((this._Enabled != value))
				{
					this.SendPropertyChanging();
					this._Enabled = value;
					this.SendPropertyChanged("Enabled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChallengeNonEip", DbType="Bit NOT NULL")]
		public bool ChallengeNonEip
		{
			get
			{
				return this._ChallengeNonEip;
			}
			set
			{
				if ((this._ChallengeNonEip != value))
				{
					this.SendPropertyChanging();
					this._ChallengeNonEip = value;
					this.SendPropertyChanged("ChallengeNonEip");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. A new instance holds null until PIN is set,
		/// and submitting it in that state fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PIN", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PIN
		{
			get
			{
				return this._PIN;
			}
			set
			{
				if ((this._PIN != value))
				{
					this.SendPropertyChanging();
					this._PIN = value;
					this.SendPropertyChanged("PIN");
				}
			}
		}
		
		/// <summary>
		/// NText cannot be compared in a SQL WHERE clause, so this column is excluded from the
		/// optimistic concurrency check; without UpdateCheck.Never, updates would fail. As a
		/// result, concurrent edits to this column are not detected and the last write wins.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtendedData", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string ExtendedData
		{
			get
			{
				return this._ExtendedData;
			}
			set
			{
				if ((this._ExtendedData != value))
				{
					this.SendPropertyChanging();
					this._ExtendedData = value;
					this.SendPropertyChanged("ExtendedData");
				}
			}
		}

		/// <summary>
		/// Excluded from the concurrency check for the same NText reason as ExtendedData.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MobilePrintHistory", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MobilePrintHistory
		{
			get
			{
				return this._MobilePrintHistory;
			}
			set
			{
				if ((this._MobilePrintHistory != value))
				{
					this.SendPropertyChanging();
					this._MobilePrintHistory = value;
					this.SendPropertyChanged("MobilePrintHistory");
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
