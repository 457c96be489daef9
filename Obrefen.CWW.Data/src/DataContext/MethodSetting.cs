using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace Obrefen.CWW.Data.DataContext
{
    /// <summary>
    /// Entity mapped to the MethodSettings table. LINQ to SQL tracks edits through the two change
    /// interfaces rather than by comparing snapshots, so every setter must raise both events.
    /// </summary>
    [Table(Name="MethodSettings")]
    public class MethodSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance, with an empty property name, serves every PropertyChanging call.
        /// This saves an allocation per write, because the change tracker only needs to know that
        /// the entity is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _PrimKey;

        private string _MethodName;
        
        private int _MethodType;
        
        private string _TypeName;
        
        private int _Retry;
        
        private int _Timeout;
        
        private int _HopCount;
        
        private int _PrintersAndComputers;
        
        private bool _DetailedCompProp;
        
        private bool _RelyOnSnmpV1Only;
        
        private bool _RelyOnIcmpOnly;
        
        private bool _QueryAllComputerAddr;
        
        private bool _AddAllComputers;
        
        private bool _RegistryScan;
        
        private bool _PortScan;

        private bool _IsDiscoveryReadOnly;
        
        private string _Comment;
        
        private bool _AutoImport;
        
        private string _ImportUNC;

        private System.Nullable<System.DateTime> _ImportDate;
        
        private int _ImportLinesRead;
        
        private int _ImportErrorCode;
        
        private string _ImportErrorString;
        
        private string _AssociationID;

        private bool _SkipIcmpPing;
        
        private EntitySet<MethodSettingsSweepSetting> _MethodSettingsSweepSettings;
        
        /// <summary>
        /// New instances leave every string field null, including columns mapped NOT NULL. Callers
        /// must set those before submitting an insert, or the database rejects the row.
        /// </summary>
        public MethodSetting()
        {
            // Wires the link collection so that adding a link row sets its back-reference to this
            // method and removing one clears it. This keeps both ends of the relation consistent
            // without extra caller code.
            this._MethodSettingsSweepSettings = new EntitySet<MethodSettingsSweepSetting>(new Action<MethodSettingsSweepSetting>(this.attach_MethodSettingsSweepSettings), new Action<MethodSettingsSweepSetting>(this.detach_MethodSettingsSweepSettings));
        }
        
        /// <summary>
        /// Identity column filled by the database. IsDbGenerated keeps it out of the INSERT, and
        /// AutoSync.OnInsert reads the new key back after SubmitChanges, so the value is 0 until
        /// then.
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
                // Notifies only on a real change, so assigning the current value does not mark the
                // entity modified or produce an UPDATE. Every setter in this class follows the
                // same pattern.
                if ((this._PrimKey != value))
                {
                    // Must run before the field is written, so the tracker can copy the original
                    // value first. Moving it after the assignment would lose the old value for
                    // change detection.
                    this.SendPropertyChanging();
                    this._PrimKey = value;
                    this.SendPropertyChanged("PrimKey");
                }
            }
        }
        
        /// <summary>
        /// NOT NULL with CanBeNull=false: null is not a valid value here, and text longer than 255
        /// characters does not fit the column. TypeName, Comment, ImportUNC and ImportErrorString
        /// follow the same rule.
        /// </summary>
        [Column(Storage="_MethodName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string MethodName
        {
            get
            {
                return this._MethodName;
            }
            set
            {
                if ((this._MethodName != value))
                {
                    this.SendPropertyChanging();
                    this._MethodName = value;
                    this.SendPropertyChanged("MethodName");
                }
            }
        }
        
        [Column(Storage="_MethodType", DbType="Int NOT NULL")]
        public int MethodType
        {
            get
            {
                return this._MethodType;
            }
            set
            {
                if ((this._MethodType != value))
                {
                    this.SendPropertyChanging();
                    this._MethodType = value;
                    this.SendPropertyChanged("MethodType");
                }
            }
        }
        
        [Column(Storage="_TypeName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string TypeName
        {
            get
            {
                return this._TypeName;
            }
            set
            {
                if ((this._TypeName != value))
                {
                    this.SendPropertyChanging();
                    this._TypeName = value;
                    this.SendPropertyChanged("TypeName");
                }
            }
        }
        
        [Column(Storage="_Retry", DbType="Int NOT NULL")]
        public int Retry
        {
            get
            {
                return this._Retry;
            }
            set
            {
                if ((this._Retry != value))
                {
                    this.SendPropertyChanging();
                    this._Retry = value;
                    this.SendPropertyChanged("Retry");
                }
            }
        }
        
        [Column(Storage="_Timeout", DbType="Int NOT NULL")]
        public int Timeout
        {
            get
            {
                return this._Timeout;
            }
            set
            {
                if ((this._Timeout != value))
                {
                    this.SendPropertyChanging();
                    this._Timeout = value;
                    this.SendPropertyChanged("Timeout");
                }
            }
        }
        
        [Column(Storage="_HopCount", DbType="Int NOT NULL")]
        public int HopCount
        {
            get
            {
                return this._HopCount;
            }
            set
            {
                if ((this._HopCount != value))
                {
                    this.SendPropertyChanging();
                    this._HopCount = value;
                    this.SendPropertyChanged("HopCount");
                }
            }
        }
        
        [Column(Storage="_PrintersAndComputers", DbType="Int NOT NULL")]
        public int PrintersAndComputers
        {
            get
            {
                return this._PrintersAndComputers;
            }
            set
            {
                if ((this._PrintersAndComputers != value))
                {
                    this.SendPropertyChanging();
                    this._PrintersAndComputers = value;
                    this.SendPropertyChanged("PrintersAndComputers");
                }
            }
        }
        
        [Column(Storage="_DetailedCompProp", DbType="Bit NOT NULL")]
        public bool DetailedCompProp
        {
            get
            {
                return this._DetailedCompProp;
            }
            set
            {
                if ((this._DetailedCompProp != value))
                {
                    this.SendPropertyChanging();
                    this._DetailedCompProp = value;
                    this.SendPropertyChanged("DetailedCompProp");
                }
            }
        }
        
        [Column(Storage="_RelyOnSnmpV1Only", DbType="Bit NOT NULL")]
        public bool RelyOnSnmpV1Only
        {
            get
            {
                return this._RelyOnSnmpV1Only;
            }
            set
            {
                if ((this._RelyOnSnmpV1Only != value))
                {
                    this.SendPropertyChanging();
                    this._RelyOnSnmpV1Only = value;
                    this.SendPropertyChanged("RelyOnSnmpV1Only");
                }
            }
        }
        
        [Column(Storage="_RelyOnIcmpOnly", DbType="Bit NOT NULL")]
        public bool RelyOnIcmpOnly
        {
            get
            {
                return this._RelyOnIcmpOnly;
            }
            set
            {
                if ((this._RelyOnIcmpOnly != value))
                {
                    this.SendPropertyChanging();
                    this._RelyOnIcmpOnly = value;
                    this.SendPropertyChanged("RelyOnIcmpOnly");
                }
            }
        }
        
        [Column(Storage="_QueryAllComputerAddr", DbType="Bit NOT NULL")]
        public bool QueryAllComputerAddr
        {
            get
            {
                return this._QueryAllComputerAddr;
            }
            set
            {
                if ((this._QueryAllComputerAddr != value))
                {
                    this.SendPropertyChanging();
                    this._QueryAllComputerAddr = value;
                    this.SendPropertyChanged("QueryAllComputerAddr");
                }
            }
        }
        
        [Column(Storage="_AddAllComputers", DbType="Bit NOT NULL")]
        public bool AddAllComputers
        {
            get
            {
                return this._AddAllComputers;
            }
            set
            {
                if ((this._AddAllComputers != value))
                {
                    this.SendPropertyChanging();
                    this._AddAllComputers = value;
                    this.SendPropertyChanged("AddAllComputers");
                }
            }
        }
        
        [Column(Storage="_RegistryScan", DbType="Bit NOT NULL")]
        public bool RegistryScan
        {
            get
            {
                return this._RegistryScan;
            }
            set
            {
                if ((this._RegistryScan != value))
                {
                    this.SendPropertyChanging();
                    this._RegistryScan = value;
                    this.SendPropertyChanged("RegistryScan");
                }
            }
        }
        
        [Column(Storage="_PortScan", DbType="Bit NOT NULL")]
        public bool PortScan
        {
            get
            {
                return this._PortScan;
            }
            set
            {
                if ((this._PortScan != value))
                {
                    this.SendPropertyChanging();
                    this._PortScan = value;
                    this.SendPropertyChanged("PortScan");
                }
            }
        }
        
        [Column(Storage="_IsDiscoveryReadOnly", DbType="Bit NOT NULL")]
        public bool IsDiscoveryReadOnly
        {
            get
            {
                return this._IsDiscoveryReadOnly;
            }
            set
            {
                if ((this._IsDiscoveryReadOnly != value))
                {
                    this.SendPropertyChanging();
                    this._IsDiscoveryReadOnly = value;
                    this.SendPropertyChanged("IsDiscoveryReadOnly");
                }
            }
        }
        
        [Column(Storage="_Comment", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }
        
        [Column(Storage="_AutoImport", DbType="Bit NOT NULL")]
        public bool AutoImport
        {
            get
            {
                return this._AutoImport;
            }
            set
            {
                if ((this._AutoImport != value))
                {
                    this.SendPropertyChanging();
                    this._AutoImport = value;
                    this.SendPropertyChanged("AutoImport");
                }
            }
        }
        
        [Column(Storage="_ImportUNC", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string ImportUNC
        {
            get
            {
                return this._ImportUNC;
            }
            set
            {
                if ((this._ImportUNC != value))
                {
                    this.SendPropertyChanging();
                    this._ImportUNC = value;
                    this.SendPropertyChanged("ImportUNC");
                }
            }
        }
        
        /// <summary>
        /// Nullable in both the column and the property. An absent value is stored as NULL, and
        /// comparing two empty Nullable values counts as unchanged.
        /// </summary>
        [Column(Storage="_ImportDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> ImportDate
        {
            get
            {
                return this._ImportDate;
            }
            set
            {
                if ((this._ImportDate != value))
                {
                    this.SendPropertyChanging();
                    this._ImportDate = value;
                    this.SendPropertyChanged("ImportDate");
                }
            }
        }
        
        [Column(Storage="_ImportLinesRead", DbType="Int NOT NULL")]
        public int ImportLinesRead
        {
            get
            {
                return this._ImportLinesRead;
            }
            set
            {
                if ((this._ImportLinesRead != value))
                {
                    this.SendPropertyChanging();
                    this._ImportLinesRead = value;
                    this.SendPropertyChanged("ImportLinesRead");
                }
            }
        }
        
        [Column(Storage="_ImportErrorCode", DbType="Int NOT NULL")]
        public int ImportErrorCode
        {
            get
            {
                return this._ImportErrorCode;
            }
            set
            {
                if ((this._ImportErrorCode != value))
                {
                    this.SendPropertyChanging();
                    this._ImportErrorCode = value;
                    this.SendPropertyChanged("ImportErrorCode");
                }
            }
        }
        
        [Column(Storage="_ImportErrorString", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string ImportErrorString
        {
            get
            {
                return this._ImportErrorString;
            }
            set
            {
                if ((this._ImportErrorString != value))
                {
                    this.SendPropertyChanging();
                    this._ImportErrorString = value;
                    this.SendPropertyChanged("ImportErrorString");
                }
            }
        }

        /// <summary>
        /// Unlike the other string columns this one allows NULL, so an unset value is valid. The
        /// length limit is 50 characters.
        /// </summary>
        [Column(Storage = "_AssociationID", DbType = "NVarChar(50)")]
        public string AssociationID
        {
            get
            {
                return this._AssociationID;
            }
            set
            {
                if ((this._AssociationID != value))
                {
                    this.SendPropertyChanging();
                    this._AssociationID = value;
                    this.SendPropertyChanged("AssociationID");
                }
            }
        }

        [Column(Storage="_SkipIcmpPing", DbType="Bit NOT NULL")]
        public bool SkipIcmpPing
        {
            get
            {
                return this._SkipIcmpPing;
            }
            set
            {
                if ((this._SkipIcmpPing != value))
                {
                    this.SendPropertyChanging();
                    this._SkipIcmpPing = value;
                    this.SendPropertyChanged("SkipIcmpPing");
                }
            }
        }
        
        /// <summary>
        /// One-to-many from this method's PrimKey to the MethodPK of link rows. Sweep ranges reach
        /// a method only through these MethodSettingsSweepSetting rows.
        /// </summary>
        [Association(Name="MethodSetting_MethodSettingsSweepSetting", Storage="_MethodSettingsSweepSettings", ThisKey="PrimKey", OtherKey="MethodPK")]
        public EntitySet<MethodSettingsSweepSetting> MethodSettingsSweepSettings
        {
            get
            {
                return this._MethodSettingsSweepSettings;
            }
            set
            {
                // Assign replaces the contents while keeping the same set instance. That preserves
                // the attach and detach callbacks installed in the constructor.
                this._MethodSettingsSweepSettings.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached, for example when no context is tracking this
        /// entity.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, MethodSetting.emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Raises PropertyChanging on this side first, so the tracker records this entity as
        /// changing before the child's back-reference moves.
        /// </summary>
        private void attach_MethodSettingsSweepSettings(MethodSettingsSweepSetting entity)
        {
            this.SendPropertyChanging();
            entity.MethodSetting = this;
        }
        
        /// <summary>
        /// Clears the child's back-reference when it leaves the set. This mirrors attach, so both
        /// ends stay consistent.
        /// </summary>
        private void detach_MethodSettingsSweepSettings(MethodSettingsSweepSetting entity)
        {
            this.SendPropertyChanging();
            entity.MethodSetting = null;
        }
    }
}
