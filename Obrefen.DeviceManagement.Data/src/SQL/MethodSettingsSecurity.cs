namespace Obrefen.DeviceManagement.Data.SQL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Credentials one discovery method uses on the SweepSetting whose PrimKey equals MSID. Several
    /// rows can point at one SweepSetting, because the parent holds them in a set.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MethodSettingsSecurity")]
    public class MethodSettingsSecurity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every change notification. The empty name reports only that the entity is
        /// about to change, without allocating per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _MSSID;
        
        private int _MSID;
        
        private string _UserName;
        
        private string _ContextName;
        
        private System.Nullable<int> _AuthMode;
        
        private System.Nullable<int> _AccessMethod;
        
        private string _AuthKey;
        
        private string _PrivacyKey;
        
        private string _AuthPassword;
        
        private string _PrivacyPassword;
        
        private EntityRef<SweepSetting> _SweepSetting;

        public MethodSettingsSecurity()
        {
            this._SweepSetting = default(EntityRef<SweepSetting>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSSID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int MSSID
        {
            get
            {
                return this._MSSID;
            }
            set
            {
                if ((this._MSSID != value))
                {
                    // Changing is raised before the assignment so the tracker records the old
                    // value as the original.
                    this.SendPropertyChanging();
                    this._MSSID = value;
                    this.SendPropertyChanged("MSSID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSID", DbType="Int NOT NULL")]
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
                    // While SweepSetting is loaded or assigned, MSID must follow it, so a direct
                    // change throws. Change the reference instead.
                    if (this._SweepSetting.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MSID = value;
                    this.SendPropertyChanged("MSID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(250)")]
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
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ContextName", DbType = "NVarChar(250)")]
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
					this.SendPropertyChanging();
					this._ContextName = value;
					this.SendPropertyChanged("ContextName");
				}
			}
		}
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthMode", DbType="Int")]
        public System.Nullable<int> AuthMode
        {
            get
            {
                return this._AuthMode;
            }
            set
            {
                // Comparison on the nullable value: null against null counts as equal, so setting
                // null twice raises no events, but null against 0 differs.
                if ((this._AuthMode != value))
                {
                    this.SendPropertyChanging();
                    this._AuthMode = value;
                    this.SendPropertyChanged("AuthMode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessMethod", DbType="Int")]
        public System.Nullable<int> AccessMethod
        {
            get
            {
                return this._AccessMethod;
            }
            set
            {
                if ((this._AccessMethod != value))
                {
                    this.SendPropertyChanging();
                    this._AccessMethod = value;
                    this.SendPropertyChanged("AccessMethod");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthKey", DbType="NVarChar(250)")]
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
                    this.SendPropertyChanging();
                    this._AuthKey = value;
                    this.SendPropertyChanged("AuthKey");
                }
            }
        }
        
        /// <summary>
        /// Limited to 50 characters, narrower than the 250 allowed for the other key and password
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrivacyKey", DbType="NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._PrivacyKey = value;
                    this.SendPropertyChanged("PrivacyKey");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthPassword", DbType="NVarChar(250)")]
        public string AuthPassword
        {
            get
            {
                return this._AuthPassword;
            }
            set
            {
                if ((this._AuthPassword != value))
                {
                    this.SendPropertyChanging();
                    this._AuthPassword = value;
                    this.SendPropertyChanged("AuthPassword");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrivacyPassword", DbType="NVarChar(250)")]
        public string PrivacyPassword
        {
            get
            {
                return this._PrivacyPassword;
            }
            set
            {
                if ((this._PrivacyPassword != value))
                {
                    this.SendPropertyChanging();
                    this._PrivacyPassword = value;
                    this.SendPropertyChanged("PrivacyPassword");
                }
            }
        }
        
        /// <summary>
        /// With DeleteOnNull, setting this to null marks the row for deletion on submit. Removing
        /// the row from SweepSetting.MethodSettingsSecurities does the same, because the parent's
        /// detach callback sets this property to null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SweepSetting_MethodSettingsSecurity", Storage="_SweepSetting", ThisKey="MSID", OtherKey="PrimKey", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public SweepSetting SweepSetting
        {
            get
            {
                return this._SweepSetting.Entity;
            }
            set
            {
                SweepSetting previousValue = this._SweepSetting.Entity;
                if (((previousValue != value) 
                            || (this._SweepSetting.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove. The parent's detach callback then sets
                        // this property to null again, finds no change and returns instead of
                        // recursing.
                        this._SweepSetting.Entity = null;
                        previousValue.MethodSettingsSecurities.Remove(this);
                    }
                    // Entity is set before Add for the same reason. The attach callback assigns
                    // this parent back, which then matches and does nothing.
                    this._SweepSetting.Entity = value;
                    if ((value != null))
                    {
                        value.MethodSettingsSecurities.Add(this);
                        // For a SweepSetting not yet inserted this is still 0. The key is filled
                        // from the reference when changes are submitted.
                        this._MSID = value.PrimKey;
                    }
                    else
                    {
                        // The 0 lasts only until submit, because DeleteOnNull deletes the row
                        // rather than saving this key.
                        this._MSID = default(int);
                    }
                    this.SendPropertyChanged("SweepSetting");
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
