/*
 * Maps one row of the MethodSettingsSecurity table (LINQ to SQL uses the class name when [Table]
 * has no Name) onto an object the DataContext can track. Every column setter follows the same
 * order: skip if the value is unchanged, call the partial Changing hook, raise PropertyChanging,
 * store, raise PropertyChanged, then call the partial Changed hook. The MethodSettingsSweepSetting
 * reference and the MSID column hold the same link. Assigning the reference copies the parent's
 * PrimKey into MSID and keeps the parent's MethodSettingsSecurities set in step. Once a parent is
 * loaded or assigned, MSID can only be changed through that reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Data.Common;
namespace Obrefen.CWW.Data.DataContext 
{
	#region Class MethodSettingsSecurity
    [Table]
	public partial class MethodSettingsSecurity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every property, so PropertyChanging handlers cannot tell from
		/// the args which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
	    #region internal members
	    private int _MSSID;
	    /// <summary>
	    /// Holds the parent's PrimKey. The association setter writes it directly, so that path
	    /// raises no MSID notifications and calls no MSID hooks.
	    /// </summary>
	    private int _MSID;
	    private string _UserName;
	    private string _ContextName;
	    /// <summary>
	    /// A null value here stands for a NULL in the nullable Int column; the same holds for
	    /// _AccessMethod and _Encryption.
	    /// </summary>
	    private Nullable <int> _AuthMode;
	    private Nullable <int> _AccessMethod;
	    private string _AuthKey;
	    private string _PrivacyKey;
	    private string _AuthCodeWord;
	    private string _PrivacyCodeWord;
	    private Nullable<int> _Encryption;
	    #endregion
	
		#region Foreign Keys

	    /// <summary>
	    /// The default EntityRef has nothing loaded or assigned, so HasLoadedOrAssignedValue is
	    /// false until the parent is fetched or set.
	    /// </summary>
	    private EntityRef<MethodSettingsSweepSetting> _MethodSettingsSweepSetting ;

	    #endregion

		public MethodSettingsSecurity()
		{


			// The reference is reset before OnCreated runs, so a partial OnCreated implementation
			// sees an empty parent link.
			this._MethodSettingsSweepSetting = default(EntityRef<MethodSettingsSweepSetting>);
			OnCreated();
		}

	    #region Columns mapping
        /// <summary>
        /// The database generates this identity value, and AutoSync.OnInsert reads it back after
        /// the insert, so a new object holds 0 until SubmitChanges.
        /// </summary>
        [Column(Storage="_MSSID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MSSID
		{
			get
			{
				return this._MSSID;
			}
			set
			{
				// Assigning the current value raises no events and calls no hooks.
				if ((this._MSSID != value))
				{
					this.OnMSSIDChanging(value);
					// PropertyChanging fires before the new value is stored, so the DataContext
					// change tracker sees the entity while it still holds the old value.
					this.SendPropertyChanging();
					this._MSSID = value;
					this.SendPropertyChanged("MSSID");
					this.OnMSSIDChanged();
				}
			}
		}
		
        [Column(Storage="_MSID", DbType="Int NOT NULL")]
		public int MSID
		{
			get
			{
				return this._MSID;
			}
			set
			{
				if ((this._MSID != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException when a parent is loaded
					// or assigned and the value differs. For example, after the parent is set and
					// MSID is 7, assigning 9 throws, while assigning 7 returns at the equality
					// check above.
					if (this._MethodSettingsSweepSetting.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMSIDChanging(value);
					this.SendPropertyChanging();
					this._MSID = value;
					this.SendPropertyChanged("MSID");
					this.OnMSIDChanged();
				}
			}
		}

		/// <summary>
		/// The 250-character limit is not checked in this setter; an over-long value reaches the
		/// database only at submit.
		/// </summary>
		[Column(Storage = "_UserName", DbType ="NVarChar(250)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[Column(Storage="_ContextName", DbType="NVarChar(250)")]
		public string ContextName
		{
			get
			{
				return this._ContextName;
			}
			set
			{
				if ((this._ContextName != value))
				{
					this.OnContextNameChanging(value);
					this.SendPropertyChanging();
					this._ContextName = value;
					this.SendPropertyChanged("ContextName");
					this.OnContextNameChanged();
				}
			}
		}

		[Column(Storage="_AuthMode", DbType="Int")]
		public Nullable<int> AuthMode
		{
			get
			{

						return this._AuthMode;

			}
			set
			{

				// Nullable comparison: null against null counts as equal and does nothing, while
				// null against 3 counts as a change.
				if ((this._AuthMode != value))
				{
					this.OnAuthModeChanging(value);
					this.SendPropertyChanging();
					this._AuthMode = value;
					this.SendPropertyChanged("AuthMode");
					this.OnAuthModeChanged();
				}
			}
		}
		
		[Column(Storage="_AccessMethod", DbType="Int")]
		public Nullable<int> AccessMethod
		{
			get
			{

						return this._AccessMethod;

			}
			set
			{
				if ((this._AccessMethod != value))
				{
					this.OnAccessMethodChanging(value);
					this.SendPropertyChanging();
					this._AccessMethod = value;
					this.SendPropertyChanged("AccessMethod");
					this.OnAccessMethodChanged();
				}
			}
		}
		
		[Column(Storage = "_AuthKey", DbType = "NVarChar(250)")]
		public string AuthKey
		{
			get
			{
				return this._AuthKey;
			}
			set
			{
				if ((this._AuthKey != value))
				{
					this.OnAuthKeyChanging(value);
					this.SendPropertyChanging();
					this._AuthKey = value;
					this.SendPropertyChanged("AuthKey");
					this.OnAuthKeyChanged();
				}
			}
		}
		
		[Column(Storage="_PrivacyKey", DbType="NVarChar(250)")]
		public string PrivacyKey
		{
			get
			{
				return this._PrivacyKey;
			}
			set
			{
				if ((this._PrivacyKey != value))
				{
					this.OnPrivacyKeyChanging(value);
					this.SendPropertyChanging();
					this._PrivacyKey = value;
					this.SendPropertyChanged("PrivacyKey");
					this.OnPrivacyKeyChanged();
				}
			}
		}
		
		/// <summary>
		/// This property is backed by _AuthCodeWord. The Column attribute gives no Name, so the
		/// mapped column name comes from the property, and notifications use "AuthPassword".
		/// </summary>
		[Column(Storage="_AuthCodeWord", DbType="NVarChar(250)")]
        public string AuthPassword
		{
			get
			{
				return this._AuthCodeWord;
			}
			set
			{
				if ((this._AuthCodeWord != value))
				{
					this.OnAuthPasswordChanging(value);
					this.SendPropertyChanging();
					this._AuthCodeWord = value;
					this.SendPropertyChanged("AuthPassword");
					this.OnAuthPasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// This property is backed by _PrivacyCodeWord, and its notifications use the property name
		/// "PrivacyPassword".
		/// </summary>
		[Column(Storage="_PrivacyCodeWord", DbType="NVarChar(250)")]
        public string PrivacyPassword
		{
			get
			{
				return this._PrivacyCodeWord;
			}
			set
			{
				if ((this._PrivacyCodeWord != value))
				{
					this.OnPrivacyPasswordChanging(value);
					this.SendPropertyChanging();
					this._PrivacyCodeWord = value;
					this.SendPropertyChanged("PrivacyPassword");
					this.OnPrivacyPasswordChanged();
				}
			}
		}
		
		[Column(Storage="_Encryption", DbType="Int")]
		public Nullable<int> Encryption
		{
			get
			{

						return this._Encryption;

			}
			set
			{
				if ((this._Encryption != value))
				{
					this.OnEncryptionChanging(value);
					this.SendPropertyChanging();
					this._Encryption = value;
					this.SendPropertyChanged("Encryption");
					this.OnEncryptionChanged();
				}
			}
		}
		#endregion

		
		#region Parents
		/// <summary>
		/// MSID is joined to the parent's PrimKey. With DeleteOnNull, setting this reference to
		/// null marks the row for deletion at submit instead of leaving it without a parent.
		/// </summary>
		[Association(Name="MethodSettingsSweepSetting_MethodSettingsSecurity", Storage="_MethodSettingsSweepSetting", ThisKey="MSID", OtherKey="PrimKey", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public MethodSettingsSweepSetting MethodSettingsSweepSetting
		{
			get
			{
				return this._MethodSettingsSweepSetting.Entity;
			}
			set
			{
				MethodSettingsSweepSetting previousValue = this._MethodSettingsSweepSetting.Entity;
				// The second condition lets the first assignment run even when it is null, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._MethodSettingsSweepSetting.HasLoadedOrAssignedValue == false)))
				{
					this.OnMethodSettingsSweepSettingChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove. Remove calls the parent's detach
						// callback, which sets this property to null again; that nested call finds
						// null already assigned and does nothing, so there is no recursion.
						this._MethodSettingsSweepSetting.Entity = null;
						previousValue.MethodSettingsSecurities.Remove(this);
					}
					this._MethodSettingsSweepSetting.Entity = value;
					if ((value != null))
					{
						// Add calls the parent's attach callback, which assigns this property
						// again with the same parent. Because Entity already holds it, the
						// equality check stops the loop.
						value.MethodSettingsSecurities.Add(this);
						// PrimKey is copied as it is now. For a parent not yet inserted, that
						// value is 0.
						this._MSID = value.PrimKey;
					}
					else
					{
						// With no parent, MSID falls back to 0.
						this._MSID = default(int);
					}
					this.SendPropertyChanged("MethodSettingsSweepSetting");
					this.OnMethodSettingsSweepSettingChanged();
				}
			}
		}
		#endregion
				
		#region Children
		#endregion

		#region INotifyPropertyChanging Members

		[method: global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the call does nothing; the same holds for SendPropertyChanged.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		[method: global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike SendPropertyChanging, this creates new args on each call so handlers
				// receive the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

        #region Partial methods

		/// <summary>
		/// Partial methods with no implementation are removed by the compiler together with their
		/// calls, so the hooks in the setters cost nothing unless they are implemented.
		/// </summary>
		partial void OnCreated();

		#region Extensibility Method Declarations
        partial void OnMSSIDChanging(int value);
        partial void OnMSSIDChanged();
        partial void OnMSIDChanging(int value);
        partial void OnMSIDChanged();
        partial void OnUserNameChanging(string value);
        partial void OnUserNameChanged();
        partial void OnContextNameChanging(string value);
        partial void OnContextNameChanged();
        partial void OnAuthModeChanging(Nullable<int> value);
        partial void OnAuthModeChanged();
        partial void OnAccessMethodChanging(Nullable<int> value);
        partial void OnAccessMethodChanged();
        partial void OnAuthKeyChanging(string value);
        partial void OnAuthKeyChanged();
        partial void OnPrivacyKeyChanging(string value);
        partial void OnPrivacyKeyChanged();
        partial void OnAuthPasswordChanging(string value);
        partial void OnAuthPasswordChanged();
        partial void OnPrivacyPasswordChanging(string value);
        partial void OnPrivacyPasswordChanged();
        partial void OnEncryptionChanging(Nullable<int> value);
        partial void OnEncryptionChanged();
        partial void OnMethodSettingsSweepSettingChanging(MethodSettingsSweepSetting value);
        partial void OnMethodSettingsSweepSettingChanged();
        #endregion

        #endregion

	}
	#endregion

}
#pragma warning restore 1591
