namespace Obrefen.DeviceManagement.Data.SQL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// A scanned address range. Credential rows and method links refer to it through PrimKey and
    /// are reached through the two sets below.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SweepSettings")]
    public class SweepSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every change notification. Listeners learn only that the entity is about to
        /// change, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _PrimKey;
        
        private System.Data.Linq.Binary _SwpRanIPStartInt;
        
        private string _SwpRanIPStart;
        
        private string _SwpRanIPEnd;
        
        private string _SwpRanIPMask;
        
        private string _SwpDnsName;
        
        private string _SwpComment;
        
        private int _IPv6Prefix;
        
        private EntitySet<MethodSettingsSecurity> _MethodSettingsSecurities;
        
        private EntitySet<MethodSettingsSweepSetting> _MethodSettingsSweepSettings;

        public SweepSetting()
        {
            // The callbacks keep both sides in step. Adding a child to a set points it at this
            // range. Removing a child clears its reference, which under the child's DeleteOnNull
            // deletes that row on submit.
            this._MethodSettingsSecurities = new EntitySet<MethodSettingsSecurity>(new Action<MethodSettingsSecurity>(this.attach_MethodSettingsSecurities), new Action<MethodSettingsSecurity>(this.detach_MethodSettingsSecurities));
            this._MethodSettingsSweepSettings = new EntitySet<MethodSettingsSweepSetting>(new Action<MethodSettingsSweepSetting>(this.attach_MethodSettingsSweepSettings), new Action<MethodSettingsSweepSetting>(this.detach_MethodSettingsSweepSettings));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int PrimKey
        {
            get
            {
                return this._PrimKey;
            }
            set
            {
                if ((this._PrimKey != value))
                {
                    this.SendPropertyChanging();
                    this._PrimKey = value;
                    this.SendPropertyChanged("PrimKey");
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never leaves this column out of the optimistic concurrency check, so a
        /// concurrent edit to it alone raises no conflict when this row is updated or deleted.
        /// Sixteen bytes holds one IPv6 address.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwpRanIPStartInt", DbType="Binary(16) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary SwpRanIPStartInt
        {
            get
            {
                return this._SwpRanIPStartInt;
            }
            set
            {
                if ((this._SwpRanIPStartInt != value))
                {
                    this.SendPropertyChanging();
                    this._SwpRanIPStartInt = value;
                    this.SendPropertyChanged("SwpRanIPStartInt");
                }
            }
        }
        
        /// <summary>
        /// 39 characters fit the longest text form of an IPv6 address: 8 groups of 4 hex digits
        /// plus 7 colons. The column is NOT NULL and a new instance holds null here, so it must be
        /// set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwpRanIPStart", DbType="VarChar(39) NOT NULL", CanBeNull=false)]
        public string SwpRanIPStart
        {
            get
            {
                return this._SwpRanIPStart;
            }
            set
            {
                if ((this._SwpRanIPStart != value))
                {
                    this.SendPropertyChanging();
                    this._SwpRanIPStart = value;
                    this.SendPropertyChanged("SwpRanIPStart");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwpRanIPEnd", DbType="VarChar(39) NOT NULL", CanBeNull=false)]
        public string SwpRanIPEnd
        {
            get
            {
                return this._SwpRanIPEnd;
            }
            set
            {
                if ((this._SwpRanIPEnd != value))
                {
                    this.SendPropertyChanging();
                    this._SwpRanIPEnd = value;
                    this.SendPropertyChanged("SwpRanIPEnd");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwpRanIPMask", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
        public string SwpRanIPMask
        {
            get
            {
                return this._SwpRanIPMask;
            }
            set
            {
                if ((this._SwpRanIPMask != value))
                {
                    this.SendPropertyChanging();
                    this._SwpRanIPMask = value;
                    this.SendPropertyChanged("SwpRanIPMask");
                }
            }
        }
        
        /// <summary>
        /// Required by the database, so a missing name must be stored as an empty string rather
        /// than null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwpDnsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string SwpDnsName
        {
            get
            {
                return this._SwpDnsName;
            }
            set
            {
                if ((this._SwpDnsName != value))
                {
                    this.SendPropertyChanging();
                    this._SwpDnsName = value;
                    this.SendPropertyChanged("SwpDnsName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwpComment", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string SwpComment
        {
            get
            {
                return this._SwpComment;
            }
            set
            {
                if ((this._SwpComment != value))
                {
                    this.SendPropertyChanging();
                    this._SwpComment = value;
                    this.SendPropertyChanged("SwpComment");
                }
            }
        }

		/// <summary>
		/// NOT NULL with no value set here, so a new instance stores 0 unless this is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IPv6Prefix", DbType = "Int NOT NULL")]
		public int IPv6Prefix
		{
			get
			{
				return this._IPv6Prefix;
			}
			set
			{
				if ((this._IPv6Prefix != value))
				{
					this.SendPropertyChanging();
					this._IPv6Prefix = value;
					this.SendPropertyChanged("IPv6Prefix");
				}
			}
		}
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SweepSetting_MethodSettingsSecurity", Storage="_MethodSettingsSecurities", ThisKey="PrimKey", OtherKey="MSID")]
        public EntitySet<MethodSettingsSecurity> MethodSettingsSecurities
        {
            get
            {
                return this._MethodSettingsSecurities;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping the
                // instance, so the attach and detach callbacks run for each item moved in or out.
                this._MethodSettingsSecurities.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SweepSetting_MethodSettingsSweepSetting", Storage="_MethodSettingsSweepSettings", ThisKey="PrimKey", OtherKey="SweepSettingPK")]
        public EntitySet<MethodSettingsSweepSetting> MethodSettingsSweepSettings
        {
            get
            {
                return this._MethodSettingsSweepSettings;
            }
            set
            {
                this._MethodSettingsSweepSettings.Assign(value);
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
        
        private void attach_MethodSettingsSecurities(MethodSettingsSecurity entity)
        {
            // The parent's own columns do not change. Raising Changing marks it as touched so the
            // tracker takes its snapshot before the relationship moves.
            this.SendPropertyChanging();
            entity.SweepSetting = this;
        }
        
        private void detach_MethodSettingsSecurities(MethodSettingsSecurity entity)
        {
            this.SendPropertyChanging();
            // This clears the child's reference, and the child's DeleteOnNull then deletes that
            // row on submit.
            entity.SweepSetting = null;
        }
        
        private void attach_MethodSettingsSweepSettings(MethodSettingsSweepSetting entity)
        {
            this.SendPropertyChanging();
            entity.SweepSetting = this;
        }
        
        private void detach_MethodSettingsSweepSettings(MethodSettingsSweepSetting entity)
        {
            this.SendPropertyChanging();
            entity.SweepSetting = null;
        }
    }
}
