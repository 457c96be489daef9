using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace Obrefen.CWW.Data.DataContext
{
    /// <summary>
    /// Entity mapped to the SweepSettings table, holding one address range. Methods use it through
    /// MethodSettingsSweepSetting link rows keyed by SweepSettingPK.
    /// </summary>
    [Table(Name="SweepSettings")]
    public class SweepSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// call, which avoids an allocation per write.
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

        private EntitySet<MethodSettingsSweepSetting> _MethodSettingsSweepSettings;
        
        public SweepSetting()
        {
            // Adding a link row sets its SweepSetting back-reference to this range, and removing
            // it clears that reference.
            this._MethodSettingsSweepSettings = new EntitySet<MethodSettingsSweepSetting>(new Action<MethodSettingsSweepSetting>(this.attach_MethodSettingsSweepSettings), new Action<MethodSettingsSweepSetting>(this.detach_MethodSettingsSweepSettings));
        }
        
        /// <summary>
        /// Database identity column, left out of INSERT and read back on insert. It is 0 until
        /// SubmitChanges.
        /// </summary>
        [Column(Storage="_PrimKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
        /// Binary(16) holds 16 bytes, enough for a 128-bit IPv6 address. UpdateCheck.Never keeps
        /// this column out of the concurrency check, so a differing stored value never raises a
        /// change conflict.
        /// </summary>
        [Column(Storage = "_SwpRanIPStartInt", DbType="Binary(16) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary SwpRanIPStartInt
        {
            get
            {
                return this._SwpRanIPStartInt;
            }
            set
            {
                // Binary compares by content, so assigning a new instance with equal bytes raises
                // no events.
                if ((this._SwpRanIPStartInt != value))
                {
                    this.SendPropertyChanging();
                    this._SwpRanIPStartInt = value;
                    this.SendPropertyChanged("SwpRanIPStartInt");
                }
            }
        }
        
        /// <summary>
        /// Thirty-nine characters fits the longest full IPv6 text form: eight groups of four hex
        /// digits plus seven colons gives 8*4+7 = 39.
        /// </summary>
        [Column(Storage="_SwpRanIPStart", DbType="NVarChar(39) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_SwpRanIPEnd", DbType="NVarChar(39) NOT NULL", CanBeNull=false)]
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
        
        /// <summary>
        /// Fifteen characters fits the longest dotted IPv4 text, 255.255.255.255.
        /// </summary>
        [Column(Storage="_SwpRanIPMask", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_SwpDnsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_SwpComment", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        /// NOT NULL int, so a new entity stores 0 unless this is set.
        /// </summary>
        [Column(Storage="_IPv6Prefix", DbType="Int NOT NULL")]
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

        /// <summary>
        /// One-to-many from PrimKey to the SweepSettingPK of link rows.
        /// </summary>
        [Association(Name="SweepSetting_MethodSettingsSweepSetting", Storage="_MethodSettingsSweepSettings", ThisKey="PrimKey", OtherKey="SweepSettingPK")]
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
                this.PropertyChanging(this, SweepSetting.emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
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
