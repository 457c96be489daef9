/*
 * Loads, edits and stores one row of the NewCSScanServiceFileShare table, with each column kept in
 * a field behind a virtual property. Lookups go through two static GetByIdentity methods: one by
 * FileShareID with a plain select, and one by policy, type and indexes through a stored procedure
 * picked by the type. Each builds its result with SetFromDataReader and marks it as found. The
 * loading constructors call LoadFromDB, which runs the matching lookup and copies the fetched
 * fields into the current instance. Property setters raise a shared dirty flag, and Save passes
 * the entry to SaveToDB, or to SaveToDevice when IsPrinter is true, only while that flag is set.
 */
namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Holds one scan-destination entry. Each setting is a pair: an "Enabled" flag and a value.
    /// Rows of the NewCSScanServiceFileShare table map onto it column for column.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "_DataFileShareBase")]
    [global::System.Xml.Serialization.XmlRootAttribute("FileShareBase")]
    public class FileShareBase : Obrefen.CWW.CWWLib.ConfigurationSet.ConfigSetBase, IFileShareBase
    {
        /// <summary>
        /// Sticky dirty flag. Setters only ever raise it, and no method in this class clears it.
        /// After the first real change, later edits back to the old value still leave it true.
        /// </summary>
        protected bool _Changed;

        /// <summary>
        /// Primary key of the row. It stays Guid.Empty until a setter, a loaded row or the policy
        /// path of LoadFromDB gives it a value. SaveToDB uses it both as the inserted key and as
        /// the key in the WHERE clause of the UPDATE and of the existence checks.
        /// </summary>
        protected System.Guid _FileShareID;
        /// <summary>
        /// Filled only from the EntityID column or through its setter. Nothing in this class
        /// derives it, so an entry built from scratch writes Guid.Empty for it unless a caller
        /// assigns a value first.
        /// </summary>
        protected System.Guid _EntityID;
        /// <summary>
        /// Stays true until GetByIdentity finds a matching row. A default-constructed entry
        /// therefore counts as new.
        /// </summary>
        protected bool _IsNew = true;
        
        /// <summary>
        /// A value of -1 in the integer settings means no value was loaded. SetFromDataReader also
        /// leaves -1 in place when the column is DBNull.
        /// </summary>
        protected int _RepositoryIndex = -1;
        /// <summary>
        /// Follows the same -1 rule as the repository index. The policy constructor passes it
        /// through its setter to the stored-procedure lookup, and every procedure receives it,
        /// whatever the type.
        /// </summary>
        protected int _ValidationServerIndex = -1;
        /// <summary>
        /// Each Enabled flag starts false, and SetFromDataReader leaves it false when its bit
        /// column is DBNull. After loading, a stored NULL flag therefore looks the same as a stored
        /// false.
        /// </summary>
        protected bool _AliasNameEnabled = false;
        /// <summary>
        /// String values start as an empty literal rather than null. An entry that was never loaded
        /// sends empty strings, not nulls, for these columns on save, and a DBNull column keeps
        /// this start value.
        /// </summary>
        protected string _AliasNameValue = "";
        protected bool _ProtocolEnabled = false;
        /// <summary>
        /// Integer setting, -1 until a row or a caller supplies it. SaveToDB writes every column
        /// whatever its Enabled flag says, so this -1 reaches the database even while
        /// ProtocolEnabled is false.
        /// </summary>
        protected int _ProtocolValue = -1;
        protected bool _IPAddressOrDNSNameEnabled = false;
        /// <summary>
        /// One string column serves either a numeric address or a host name. Nothing in this class
        /// checks which form it holds or whether it is well formed.
        /// </summary>
        protected string _IPAddressOrDNSNameValue = "";
        protected bool _PortEnabled = false;
        /// <summary>
        /// The port is held as an int, not as text. With no value loaded it is -1, and that -1 is
        /// written to the PortValue column on save like any other number.
        /// </summary>
        protected int _PortValue = -1;
        protected bool _SSLCertEnabled = false;
        /// <summary>
        /// Value column read with a bool cast, so the SSLCertValue column has to be a bit column,
        /// or SetFromDataReader throws while reading the row.
        /// </summary>
        protected bool _SSLCertValue = false;
        protected bool _LoginNameEnabled = false;
        protected string _LoginNameValue = "";
        protected bool _CodewordEnabled = false;
        /// <summary>
        /// Unlike the other string settings, this default comes from GlobalSettings rather than a
        /// literal.
        /// </summary>
        protected string _PWValue = GlobalSettings.getInstance().gs_EmptyString;
        protected bool _PathEnabled = false;
        /// <summary>
        /// Stored exactly as given. No path check or normalisation happens in this class, on load
        /// or on save.
        /// </summary>
        protected string _PathValue = "";
        protected bool _HttpScriptPathEnabled = false;
        protected string _HttpScriptPathValue = "";
        protected bool _NWServerNameEnabled = false;
        protected string _NWServerNameValue = "";
        protected bool _NWSystemVolumeEnabled = false;
        protected string _NWSystemVolumeValue = "";
        protected bool _NWNDSTreeEnabled = false;
        protected string _NWNDSTreeValue = "";
        protected bool _NWNDSContextEnabled = false;
        protected string _NWNDSContextValue = "";
        protected bool _SMBShareNameEnabled = false;
        /// <summary>
        /// Same empty-literal default as the other string values. The SMBShareNameValue column
        /// fills it only when the column is not DBNull.
        /// </summary>
        protected string _SMBShareNameValue = "";
        /// <summary>
        /// One of two plain int settings with no Enabled partner, the other being _FileShareType.
        /// It defaults to -1 until a row or a caller sets it.
        /// </summary>
        protected int _OverwritePolicy = -1;
        /// <summary>
        /// Kept as an int, not as the FileShareType enum. The policy constructor casts the enum
        /// into it, and LoadFromDB casts it back to pick the stored procedure, so the field must
        /// hold the intended type before LoadFromDB runs.
        /// </summary>
        protected int _FileShareType = -1;
        protected bool _SMTPDomainNameEnabled = false;
        protected string _SMTPDomainNameValue = "";
        protected bool _LoginCredentialsEnabled = false;
        /// <summary>
        /// Credential setting stored as an int, -1 when absent. Like the other int values, the cast
        /// in SetFromDataReader needs an int column.
        /// </summary>
        protected int _LoginCredentialsValue = -1;
        protected bool _ResponseTimeEnabled = false;
        protected int _ResponseTimeValue = -1;
        /// <summary>
        /// The entry's own on/off state uses the same naming scheme as every other setting, so its
        /// flag is EnabledEnabled and the state itself is EnabledValue.
        /// </summary>
        protected bool _EnabledEnabled = false;
        protected bool _EnabledValue = false;
        protected bool _FileNameEnabled = false;
        protected string _FileNameValue = "";
        /// <summary>
        /// Both halves of the email notification pair are bool. The address pair that follows keeps
        /// its value as a string instead.
        /// </summary>
        protected bool _EmailNotificationEnabled = false;
        protected bool _EmailNotificationValue = false;
        protected bool _NotificationAddressEnabled = false;
        /// <summary>
        /// Free text. No check on the address format happens in this class before it is saved.
        /// </summary>
        protected string _NotificationAddressValue = "";
        protected bool _LoginCredentialsSourceEnabled = false;
        /// <summary>
        /// Last column in the INSERT column list, in the VALUES list and in the UPDATE SET list,
        /// and in each it is written without a trailing comma. A new setting placed after it needs
        /// a comma added to this entry in all three lists.
        /// </summary>
        protected int _LoginCredentialsSourceValue = -1;

        #region Constructors
        /// <summary>
        /// Creates an entry without touching the database: IsNew stays true, _Changed stays false
        /// and every setting holds its field default. SetFromDataReader and both GetByIdentity
        /// methods start from this constructor, and XmlSerializer needs a public parameterless
        /// constructor like this one.
        /// </summary>
        public FileShareBase()
            : base()
        {
        }

        /// <summary>
        /// Loads by FileShareID. PolicyID keeps the base-class default here, so LoadFromDB takes
        /// the FileShareID branch only while that default is not above zero.
        /// </summary>
        public FileShareBase(System.Guid fileshareid)
            : base()
        {
            // Written to the field, not through the setter, so storing the id does not raise
            // _Changed before the load.
            this._FileShareID = fileshareid;
            // When no row has this id, LoadFromDB returns early and the passed id stays in place
            // with IsNew true. A later Save then inserts under this id, but only once some setter
            // has marked the entry dirty.
            LoadFromDB();
        }

        /// <summary>
        /// Loads by policy, type and indexes. The type goes straight into the field, but the two
        /// indexes go through their setters. So an index other than -1 raises _Changed before
        /// LoadFromDB runs. LoadFromDB does not lower it, so the loaded entry is already marked
        /// dirty and the next Save writes it.
        /// </summary>
        public FileShareBase(int policyID, FileShareType fileshareType, int repoIndex, int validationServerIndex)
            : base()
        {
            // Must be set before LoadFromDB, which branches on it. With a policyID of zero or
            // less, the load falls back to the FileShareID lookup, and at this point that id is
            // still Guid.Empty.
            this.PolicyID = policyID;
            // Direct field write, so the type never raises _Changed here, and the enum is stored
            // as its int value.
            this._FileShareType = (int)fileshareType;
            // Example: repoIndex 2 differs from the default -1, so _Changed becomes true at this
            // point, while repoIndex -1 leaves it false. The index has to be in place before
            // LoadFromDB, which passes it to the stored procedure.
            this.RepositoryIndex = repoIndex;
            // Works the same way as the index above. Either index differing from -1 is enough to
            // leave the loaded entry dirty.
            this.ValidationServerIndex = validationServerIndex;
            // Runs only after the policy, the type and both indexes have been set, since the
            // lookup reads all four.
            LoadFromDB();
        }        
        #endregion

        #region Properties

        /// <summary>
        /// IsNew is a data member like the settings, so a serialized entry carries whether it was
        /// found. _Changed is not a member and is not carried. IsNew has no XmlAttribute, so
        /// XmlSerializer writes it as a child element, while the settings are written as
        /// attributes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            // Plain assignment with no dirty check, so marking an entry new or not new never
            // causes Save to write.
            set { _IsNew = value; }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual System.Guid FileShareID
        {
            get
            {
                // SaveToDB reads this getter for the count query and for @FileShareID, so the key
                // written is whatever the property returns, including from an override.
                return this._FileShareID;
            }
            set
            {
                // Same rule for every value-type setter: compare with the current value only while
                // not yet dirty, then assign unconditionally.
                this._Changed = (!this._Changed) ? !value.Equals(_FileShareID) : this._Changed;
                this._FileShareID = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual System.Guid EntityID
        {
            get
            {
                // SaveToDB reads the value through this getter for @EntityID.
                return this._EntityID;
            }
            set
            {
                // Example: going from Guid.Empty to a fresh Guid raises _Changed. Assigning
                // Guid.Empty to a field that already holds Guid.Empty does not.
                this._Changed = (!this._Changed) ? !value.Equals(_EntityID) : this._Changed;
                this._EntityID = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int RepositoryIndex
        {
            get
            {
                // When it calls the policy lookup, LoadFromDB reads this property rather than the
                // field, so an override in a derived class changes the index used.
                return this._RepositoryIndex;
            }
            set
            {
                // Trace: with the field at -1 and _Changed false, a value of 3 gives
                // !3.Equals(-1), which is true. Setting -1 again afterwards leaves _Changed true,
                // because the comparison is skipped once the entry is dirty.
                this._Changed = (!this._Changed) ? !value.Equals(_RepositoryIndex) : this._Changed;
                this._RepositoryIndex = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int ValidationServerIndex
        {
            get
            {
                // LoadFromDB reads this through the property for the policy lookup, in the same
                // way as RepositoryIndex.
                return this._ValidationServerIndex;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_ValidationServerIndex) : this._Changed;
                this._ValidationServerIndex = value;
            }
        }
        
        /// <summary>
        /// When XmlSerializer rebuilds an entry, it runs the parameterless constructor and then
        /// these setters. Any attribute that differs from its field default therefore raises
        /// _Changed on the result.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool AliasNameEnabled
        {
            get
            {
                return this._AliasNameEnabled;
            }
            set
            {
                // Trace: false to false leaves _Changed false, and false to true sets it. The bool
                // comparison is by value.
                this._Changed = (!this._Changed) ? !value.Equals(_AliasNameEnabled) : this._Changed;
                this._AliasNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string AliasNameValue
        {
            get
            {
                // Can return null if a caller stored null. SaveToDB passes that value on
                // unchanged.
                return this._AliasNameValue;
            }
            set
            {
                // Same rule for every string setter: a change to or from null also marks the
                // entry dirty.
                this._Changed = (!this._Changed) ? !string.Equals(value, _AliasNameValue) : this._Changed;
                this._AliasNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool ProtocolEnabled
        {
            get
            {
                return this._ProtocolEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_ProtocolEnabled) : this._Changed;
                this._ProtocolEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int ProtocolValue
        {
            get
            {
                // Returns -1 while no protocol has been loaded or set.
                return this._ProtocolValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_ProtocolValue) : this._Changed;
                this._ProtocolValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool IPAddressOrDNSNameEnabled
        {
            get
            {
                return this._IPAddressOrDNSNameEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_IPAddressOrDNSNameEnabled) : this._Changed;
                this._IPAddressOrDNSNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string IPAddressOrDNSNameValue
        {
            get
            {
                return this._IPAddressOrDNSNameValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _IPAddressOrDNSNameValue) : this._Changed;
                this._IPAddressOrDNSNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool PortEnabled
        {
            get
            {
                return this._PortEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_PortEnabled) : this._Changed;
                this._PortEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int PortValue
        {
            get
            {
                // Returns -1 when nothing has supplied a port. Callers cannot tell an unset port
                // from a stored -1.
                return this._PortValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_PortValue) : this._Changed;
                this._PortValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool SSLCertEnabled
        {
            get
            {
                return this._SSLCertEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_SSLCertEnabled) : this._Changed;
                this._SSLCertEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool SSLCertValue
        {
            get
            {
                // SaveToDB sends this as a bool parameter under @SSLCertValue.
                return this._SSLCertValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_SSLCertValue) : this._Changed;
                this._SSLCertValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool LoginNameEnabled
        {
            get
            {
                return this._LoginNameEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_LoginNameEnabled) : this._Changed;
                this._LoginNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string LoginNameValue
        {
            get
            {
                // SaveToDB reads this for @LoginNameValue.
                return this._LoginNameValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _LoginNameValue) : this._Changed;
                this._LoginNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool CodewordEnabled
        {
            get
            {
                // SaveToDB reads this getter for @PasswordEnabled; no column is named
                // CodewordEnabled.
                return this._CodewordEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_CodewordEnabled) : this._Changed;
                this._CodewordEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string PasswordValue
        {
            get
            {
                // Before any load, this returns the GlobalSettings default given to _PWValue
                // rather than a literal. SaveToDB reads it for @PasswordValue.
                return this._PWValue;
            }
            set
            {
                // The field name differs from the property and the database column
                // (PasswordValue). Renaming one side without the others breaks the load and save
                // mapping.
                this._Changed = (!this._Changed) ? !string.Equals(value, _PWValue) : this._Changed;
                this._PWValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool PathEnabled
        {
            get
            {
                return this._PathEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_PathEnabled) : this._Changed;
                this._PathEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string PathValue
        {
            get
            {
                // Returns the path text as loaded or set, with no changes made to it.
                return this._PathValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _PathValue) : this._Changed;
                this._PathValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool HttpScriptPathEnabled
        {
            get
            {
                return this._HttpScriptPathEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_HttpScriptPathEnabled) : this._Changed;
                this._HttpScriptPathEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string HttpScriptPathValue
        {
            get
            {
                return this._HttpScriptPathValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _HttpScriptPathValue) : this._Changed;
                this._HttpScriptPathValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool NWServerNameEnabled
        {
            get
            {
                return this._NWServerNameEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_NWServerNameEnabled) : this._Changed;
                this._NWServerNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string NWServerNameValue
        {
            get
            {
                return this._NWServerNameValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _NWServerNameValue) : this._Changed;
                this._NWServerNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool NWSystemVolumeEnabled
        {
            get
            {
                return this._NWSystemVolumeEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_NWSystemVolumeEnabled) : this._Changed;
                this._NWSystemVolumeEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string NWSystemVolumeValue
        {
            get
            {
                return this._NWSystemVolumeValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _NWSystemVolumeValue) : this._Changed;
                this._NWSystemVolumeValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool NWNDSTreeEnabled
        {
            get
            {
                return this._NWNDSTreeEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_NWNDSTreeEnabled) : this._Changed;
                this._NWNDSTreeEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string NWNDSTreeValue
        {
            get
            {
                return this._NWNDSTreeValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _NWNDSTreeValue) : this._Changed;
                this._NWNDSTreeValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool NWNDSContextEnabled
        {
            get
            {
                return this._NWNDSContextEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_NWNDSContextEnabled) : this._Changed;
                this._NWNDSContextEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string NWNDSContextValue
        {
            get
            {
                return this._NWNDSContextValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _NWNDSContextValue) : this._Changed;
                this._NWNDSContextValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool SMBShareNameEnabled
        {
            get
            {
                return this._SMBShareNameEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_SMBShareNameEnabled) : this._Changed;
                this._SMBShareNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string SMBShareNameValue
        {
            get
            {
                return this._SMBShareNameValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _SMBShareNameValue) : this._Changed;
                this._SMBShareNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int OverwritePolicy
        {
            get
            {
                // Returns -1 unless a value was loaded or set. It is written to the
                // OverwritePolicy column on save.
                return this._OverwritePolicy;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_OverwritePolicy) : this._Changed;
                this._OverwritePolicy = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int FileShareType
        {
            get
            {
                // Returns the int stored in _FileShareType. SaveToDB sends this int as
                // @FileShareType.
                return this._FileShareType;
            }
            set
            {
                // Unlike the policy constructor, which writes the field directly, this setter
                // counts a change of type as an edit.
                this._Changed = (!this._Changed) ? !value.Equals(_FileShareType) : this._Changed;
                this._FileShareType = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool SMTPDomainNameEnabled
        {
            get
            {
                return this._SMTPDomainNameEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_SMTPDomainNameEnabled) : this._Changed;
                this._SMTPDomainNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string SMTPDomainNameValue
        {
            get
            {
                return this._SMTPDomainNameValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _SMTPDomainNameValue) : this._Changed;
                this._SMTPDomainNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool LoginCredentialsEnabled
        {
            get
            {
                return this._LoginCredentialsEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_LoginCredentialsEnabled) : this._Changed;
                this._LoginCredentialsEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int LoginCredentialsValue
        {
            get
            {
                // Returns -1 until a value is loaded or set.
                return this._LoginCredentialsValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_LoginCredentialsValue) : this._Changed;
                this._LoginCredentialsValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool LoginCredentialsSourceEnabled
        {
            get
            {
                return this._LoginCredentialsSourceEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_LoginCredentialsSourceEnabled) : this._Changed;
                this._LoginCredentialsSourceEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int LoginCredentialsSourceValue
        {
            get
            {
                // Returns -1 until a value is loaded or set. In both SQL lists this is the last
                // column.
                return this._LoginCredentialsSourceValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_LoginCredentialsSourceValue) : this._Changed;
                this._LoginCredentialsSourceValue = value;
            }
        }


        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool ResponseTimeEnabled
        {
            get
            {
                return this._ResponseTimeEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_ResponseTimeEnabled) : this._Changed;
                this._ResponseTimeEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual int ResponseTimeValue
        {
            get
            {
                // Returns -1 until a value is loaded or set, and is written to ResponseTimeValue
                // on save.
                return this._ResponseTimeValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_ResponseTimeValue) : this._Changed;
                this._ResponseTimeValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool EnabledEnabled
        {
            get
            {
                return this._EnabledEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_EnabledEnabled) : this._Changed;
                this._EnabledEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool EnabledValue
        {
            get
            {
                // The entry's on/off state. A stored NULL reads back as false.
                return this._EnabledValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_EnabledValue) : this._Changed;
                this._EnabledValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool FileNameEnabled
        {
            get
            {
                return this._FileNameEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_FileNameEnabled) : this._Changed;
                this._FileNameEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string FileNameValue
        {
            get
            {
                return this._FileNameValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !string.Equals(value, _FileNameValue) : this._Changed;
                this._FileNameValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool EmailNotificationEnabled
        {
            get
            {
                return this._EmailNotificationEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_EmailNotificationEnabled) : this._Changed;
                this._EmailNotificationEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool EmailNotificationValue
        {
            get
            {
                return this._EmailNotificationValue;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_EmailNotificationValue) : this._Changed;
                this._EmailNotificationValue = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual bool NotificationAddressEnabled
        {
            get
            {
                return this._NotificationAddressEnabled;
            }
            set
            {
                this._Changed = (!this._Changed) ? !value.Equals(_NotificationAddressEnabled) : this._Changed;
                this._NotificationAddressEnabled = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlAttribute()]
        public virtual string NotificationAddressValue
        {
            get
            {
                return this._NotificationAddressValue;
            }
            set
            {
                // string.Equals is ordinal and case-sensitive here, so changing only the letter
                // case of an address still marks the entry dirty.
                this._Changed = (!this._Changed) ? !string.Equals(value, _NotificationAddressValue) : this._Changed;
                this._NotificationAddressValue = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Overwrites this instance's fields from a freshly fetched entry, bypassing the setters,
        /// so _Changed is not touched. If no row matches, IsNew stays true and this instance keeps
        /// its own fields instead of the fetched defaults. PolicyID itself is not copied back.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // GetByIdentity never returns null, so the IsNew read below always has an object to
            // read from.
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase _FileShareBase = null;
            // A positive PolicyID selects the stored-procedure lookup by policy, type and indexes.
            // Otherwise the lookup is by FileShareID.
            if (this.PolicyID > 0)
                _FileShareBase = GetByIdentity(this.PolicyID, (Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType)this._FileShareType, this.RepositoryIndex, this.ValidationServerIndex);
            else
                _FileShareBase = GetByIdentity(this._FileShareID);

            // IsNew must be copied first-class: Save relies on the loaded state, and callers use
            // IsNew to tell a found row from an empty entry.
            this._IsNew = _FileShareBase.IsNew;
            // Not found: this instance keeps what its constructor set, such as the type and
            // indexes from the policy constructor, instead of the placeholder's defaults.
            if (this._IsNew)
            {
                // A key is drawn only on the policy path, and only for an entry that has no key
                // yet. It is written to the field, so it does not raise _Changed. With both
                // indexes at -1, the new entry stays clean and Save writes nothing until a setter
                // changes a value.
                if (this.PolicyID > 0 && this._FileShareID == System.Guid.Empty)
                    this._FileShareID = System.Guid.NewGuid();
                // Skips all the copying below, so the fetched placeholder, together with its own
                // dirty flag, is discarded.
                return;
            }
            // On the policy path this replaces Guid.Empty with the stored key, so a later Save
            // updates that row instead of inserting another.
            this._FileShareID = _FileShareBase.FileShareID;
            this._EntityID = _FileShareBase.EntityID;
            // Replaces the constructor's index with the stored one. Any _Changed already raised by
            // the constructor's setter stays true.
            this._RepositoryIndex = _FileShareBase.RepositoryIndex;
            this._ValidationServerIndex = _FileShareBase.ValidationServerIndex;
            this._AliasNameEnabled = _FileShareBase.AliasNameEnabled;
            this._AliasNameValue = _FileShareBase.AliasNameValue;
            this._ProtocolEnabled = _FileShareBase.ProtocolEnabled;
            this._ProtocolValue = _FileShareBase.ProtocolValue;
            this._IPAddressOrDNSNameEnabled = _FileShareBase.IPAddressOrDNSNameEnabled;
            this._IPAddressOrDNSNameValue = _FileShareBase.IPAddressOrDNSNameValue;
            this._PortEnabled = _FileShareBase.PortEnabled;
            this._PortValue = _FileShareBase.PortValue;
            this._SSLCertEnabled = _FileShareBase.SSLCertEnabled;
            this._SSLCertValue = _FileShareBase.SSLCertValue;
            this._LoginNameEnabled = _FileShareBase.LoginNameEnabled;
            this._LoginNameValue = _FileShareBase.LoginNameValue;
            this._CodewordEnabled = _FileShareBase.CodewordEnabled;
            // _PWValue is filled from the PasswordValue property of the fetched entry.
            this._PWValue = _FileShareBase.PasswordValue;
            this._PathEnabled = _FileShareBase.PathEnabled;
            this._PathValue = _FileShareBase.PathValue;
            this._HttpScriptPathEnabled = _FileShareBase.HttpScriptPathEnabled;
            this._HttpScriptPathValue = _FileShareBase.HttpScriptPathValue;
            this._NWServerNameEnabled = _FileShareBase.NWServerNameEnabled;
            this._NWServerNameValue = _FileShareBase.NWServerNameValue;
            this._NWSystemVolumeEnabled = _FileShareBase.NWSystemVolumeEnabled;
            this._NWSystemVolumeValue = _FileShareBase.NWSystemVolumeValue;
            this._NWNDSTreeEnabled = _FileShareBase.NWNDSTreeEnabled;
            this._NWNDSTreeValue = _FileShareBase.NWNDSTreeValue;
            this._NWNDSContextEnabled = _FileShareBase.NWNDSContextEnabled;
            this._NWNDSContextValue = _FileShareBase.NWNDSContextValue;
            this._SMBShareNameEnabled = _FileShareBase.SMBShareNameEnabled;
            this._SMBShareNameValue = _FileShareBase.SMBShareNameValue;
            this._OverwritePolicy = _FileShareBase.OverwritePolicy;
            // FileShareType is replaced by the stored value, which can differ from the type passed
            // to the constructor if the procedure returns another row type.
            this._FileShareType = _FileShareBase.FileShareType;
            this._SMTPDomainNameEnabled = _FileShareBase.SMTPDomainNameEnabled;
            this._SMTPDomainNameValue = _FileShareBase.SMTPDomainNameValue;
            this._LoginCredentialsEnabled = _FileShareBase.LoginCredentialsEnabled;
            this._LoginCredentialsValue = _FileShareBase.LoginCredentialsValue;
            this._ResponseTimeEnabled = _FileShareBase.ResponseTimeEnabled;
            this._ResponseTimeValue = _FileShareBase.ResponseTimeValue;
            this._EnabledEnabled = _FileShareBase.EnabledEnabled;
            this._EnabledValue = _FileShareBase.EnabledValue;
            this._FileNameEnabled = _FileShareBase.FileNameEnabled;
            this._FileNameValue = _FileShareBase.FileNameValue;
            this._EmailNotificationEnabled = _FileShareBase.EmailNotificationEnabled;
            this._EmailNotificationValue = _FileShareBase.EmailNotificationValue;
            this._NotificationAddressEnabled = _FileShareBase.NotificationAddressEnabled;
            this._NotificationAddressValue = _FileShareBase.NotificationAddressValue;
            this._LoginCredentialsSourceEnabled = _FileShareBase.LoginCredentialsSourceEnabled;
            // Last copied field. A new setting needs a line here, and also a field, a property, a
            // read in SetFromDataReader, entries in both SQL lists and a parameter in SaveToDB.
            this._LoginCredentialsSourceValue = _FileShareBase.LoginCredentialsSourceValue;
        }

        /// <summary>
        /// Builds a new entry from the current reader row. Each DBNull column keeps the field
        /// default. The casts require the column types to match exactly: uniqueidentifier to Guid,
        /// int to int, bit to bool. A differing column type throws InvalidCastException. Every
        /// listed column must exist in the result set, or the indexer throws.
        /// </summary>
        protected internal static FileShareBase SetFromDataReader(System.Data.IDataReader dr)
        {
            // Starts from the default constructor, and every field below is written directly. The
            // result therefore has _Changed false and IsNew true until the caller marks it as
            // found.
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase _FileShareBase = new Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase();
            // Each column is looked up by name twice: once for the DBNull test and once for the
            // value. The column order in the result set does not matter.
            if (dr["FileShareID"] != System.DBNull.Value)
                _FileShareBase._FileShareID = (System.Guid)dr["FileShareID"];
            if (dr["EntityID"] != System.DBNull.Value)
                _FileShareBase._EntityID = (System.Guid)dr["EntityID"];
            // The int cast is an unboxing, so a column of another integer type throws instead of
            // converting. Example: a DBNull RepositoryIndex leaves the default of -1.
            if (dr["RepositoryIndex"] != System.DBNull.Value)
                _FileShareBase._RepositoryIndex = (int)dr["RepositoryIndex"];
            if (dr["ValidationServerIndex"] != System.DBNull.Value)
                _FileShareBase._ValidationServerIndex = (int)dr["ValidationServerIndex"];
            if (dr["AliasNameEnabled"] != System.DBNull.Value)
                _FileShareBase._AliasNameEnabled = (bool)dr["AliasNameEnabled"];
            // String columns use ToString instead of a cast, so any non-null column type is
            // accepted and stored as its text form.
            if (dr["AliasNameValue"] != System.DBNull.Value)
                _FileShareBase._AliasNameValue = dr["AliasNameValue"].ToString();
            if (dr["ProtocolEnabled"] != System.DBNull.Value)
                _FileShareBase._ProtocolEnabled = (bool)dr["ProtocolEnabled"];
            if (dr["ProtocolValue"] != System.DBNull.Value)
                _FileShareBase._ProtocolValue = (int)dr["ProtocolValue"];
            if (dr["IPAddressOrDNSNameEnabled"] != System.DBNull.Value)
                _FileShareBase._IPAddressOrDNSNameEnabled = (bool)dr["IPAddressOrDNSNameEnabled"];
            if (dr["IPAddressOrDNSNameValue"] != System.DBNull.Value)
                _FileShareBase._IPAddressOrDNSNameValue = dr["IPAddressOrDNSNameValue"].ToString();
            if (dr["PortEnabled"] != System.DBNull.Value)
                _FileShareBase._PortEnabled = (bool)dr["PortEnabled"];
            if (dr["PortValue"] != System.DBNull.Value)
                _FileShareBase._PortValue = (int)dr["PortValue"];
            if (dr["SSLCertEnabled"] != System.DBNull.Value)
                _FileShareBase._SSLCertEnabled = (bool)dr["SSLCertEnabled"];
            if (dr["SSLCertValue"] != System.DBNull.Value)
                _FileShareBase._SSLCertValue = (bool)dr["SSLCertValue"];
            if (dr["LoginNameEnabled"] != System.DBNull.Value)
                _FileShareBase._LoginNameEnabled = (bool)dr["LoginNameEnabled"];
            if (dr["LoginNameValue"] != System.DBNull.Value)
                _FileShareBase._LoginNameValue = dr["LoginNameValue"].ToString();
            // The column is named PasswordEnabled, but it fills _CodewordEnabled.
            if (dr["PasswordEnabled"] != System.DBNull.Value)
                _FileShareBase._CodewordEnabled = (bool)dr["PasswordEnabled"];
            // A DBNull PasswordValue column leaves the GlobalSettings default in _PWValue, not an
            // empty literal.
            if (dr["PasswordValue"] != System.DBNull.Value)
                _FileShareBase._PWValue = dr["PasswordValue"].ToString();
            if (dr["PathEnabled"] != System.DBNull.Value)
                _FileShareBase._PathEnabled = (bool)dr["PathEnabled"];
            if (dr["PathValue"] != System.DBNull.Value)
                _FileShareBase._PathValue = dr["PathValue"].ToString();
            if (dr["HttpScriptPathEnabled"] != System.DBNull.Value)
                _FileShareBase._HttpScriptPathEnabled = (bool)dr["HttpScriptPathEnabled"];
            if (dr["HttpScriptPathValue"] != System.DBNull.Value)
                _FileShareBase._HttpScriptPathValue = dr["HttpScriptPathValue"].ToString();
            if (dr["NWServerNameEnabled"] != System.DBNull.Value)
                _FileShareBase._NWServerNameEnabled = (bool)dr["NWServerNameEnabled"];
            if (dr["NWServerNameValue"] != System.DBNull.Value)
                _FileShareBase._NWServerNameValue = dr["NWServerNameValue"].ToString();
            if (dr["NWSystemVolumeEnabled"] != System.DBNull.Value)
                _FileShareBase._NWSystemVolumeEnabled = (bool)dr["NWSystemVolumeEnabled"];
            if (dr["NWSystemVolumeValue"] != System.DBNull.Value)
                _FileShareBase._NWSystemVolumeValue = dr["NWSystemVolumeValue"].ToString();
            if (dr["NWNDSTreeEnabled"] != System.DBNull.Value)
                _FileShareBase._NWNDSTreeEnabled = (bool)dr["NWNDSTreeEnabled"];
            if (dr["NWNDSTreeValue"] != System.DBNull.Value)
                _FileShareBase._NWNDSTreeValue = dr["NWNDSTreeValue"].ToString();
            if (dr["NWNDSContextEnabled"] != System.DBNull.Value)
                _FileShareBase._NWNDSContextEnabled = (bool)dr["NWNDSContextEnabled"];
            if (dr["NWNDSContextValue"] != System.DBNull.Value)
                _FileShareBase._NWNDSContextValue = dr["NWNDSContextValue"].ToString();
            if (dr["SMBShareNameEnabled"] != System.DBNull.Value)
                _FileShareBase._SMBShareNameEnabled = (bool)dr["SMBShareNameEnabled"];
            if (dr["SMBShareNameValue"] != System.DBNull.Value)
                _FileShareBase._SMBShareNameValue = dr["SMBShareNameValue"].ToString();
            if (dr["OverwritePolicy"] != System.DBNull.Value)
                _FileShareBase._OverwritePolicy = (int)dr["OverwritePolicy"];
            // Read as an int with no check against the FileShareType enum, so whatever number is
            // stored comes back as it is.
            if (dr["FileShareType"] != System.DBNull.Value)
                _FileShareBase._FileShareType = (int)dr["FileShareType"];
            if (dr["SMTPDomainNameEnabled"] != System.DBNull.Value)
                _FileShareBase._SMTPDomainNameEnabled = (bool)dr["SMTPDomainNameEnabled"];
            if (dr["SMTPDomainNameValue"] != System.DBNull.Value)
                _FileShareBase._SMTPDomainNameValue = dr["SMTPDomainNameValue"].ToString();
            if (dr["LoginCredentialsEnabled"] != System.DBNull.Value)
                _FileShareBase._LoginCredentialsEnabled = (bool)dr["LoginCredentialsEnabled"];
            if (dr["LoginCredentialsValue"] != System.DBNull.Value)
                _FileShareBase._LoginCredentialsValue = (int)dr["LoginCredentialsValue"];
            if (dr["ResponseTimeEnabled"] != System.DBNull.Value)
                _FileShareBase._ResponseTimeEnabled = (bool)dr["ResponseTimeEnabled"];
            if (dr["ResponseTimeValue"] != System.DBNull.Value)
                _FileShareBase._ResponseTimeValue = (int)dr["ResponseTimeValue"];
            if (dr["EnabledEnabled"] != System.DBNull.Value)
                _FileShareBase._EnabledEnabled = (bool)dr["EnabledEnabled"];
            if (dr["EnabledValue"] != System.DBNull.Value)
                _FileShareBase._EnabledValue = (bool)dr["EnabledValue"];
            if (dr["FileNameEnabled"] != System.DBNull.Value)
                _FileShareBase._FileNameEnabled = (bool)dr["FileNameEnabled"];
            if (dr["FileNameValue"] != System.DBNull.Value)
                _FileShareBase._FileNameValue = dr["FileNameValue"].ToString();
            if (dr["EmailNotificationEnabled"] != System.DBNull.Value)
                _FileShareBase._EmailNotificationEnabled = (bool)dr["EmailNotificationEnabled"];
            if (dr["EmailNotificationValue"] != System.DBNull.Value)
                _FileShareBase._EmailNotificationValue = (bool)dr["EmailNotificationValue"];
            if (dr["NotificationAddressEnabled"] != System.DBNull.Value)
                _FileShareBase._NotificationAddressEnabled = (bool)dr["NotificationAddressEnabled"];
            if (dr["NotificationAddressValue"] != System.DBNull.Value)
                _FileShareBase._NotificationAddressValue = dr["NotificationAddressValue"].ToString();
            if (dr["LoginCredentialsSourceEnabled"] != System.DBNull.Value)
                _FileShareBase._LoginCredentialsSourceEnabled = (bool)dr["LoginCredentialsSourceEnabled"];
            // Last column read. A new setting needs its own read added here as well.
            if (dr["LoginCredentialsSourceValue"] != System.DBNull.Value)
                _FileShareBase._LoginCredentialsSourceValue = (int)dr["LoginCredentialsSourceValue"];
            // Returns an entry that is clean. Save on it does nothing until a setter changes a
            // value.
            return _FileShareBase;
        }
        
        /// <summary>
        /// Writes only when some setter has raised _Changed. An entry loaded and left untouched is
        /// never written. IsPrinter routes the write to SaveToDevice instead of the database.
        /// </summary>
        public virtual void Save()
        {
            // Save does not reset _Changed after writing, so calling it twice writes twice.
            // Example: an entry loaded by id whose PortValue is then changed from 21 to 8080 is
            // dirty and gets written.
            if (this._Changed)
            {
                // IsPrinter comes from the base class. When it is true, the write goes to
                // SaveToDevice, which is empty in this class.
                if (this.IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB(this);
            }
        }

        /// <summary>
        /// Upsert keyed by FileShareID. The same parameter set serves both INSERT and UPDATE, so
        /// every column must be listed in the INSERT, the UPDATE and the parameter block, or the
        /// statement fails.
        /// </summary>
        protected internal static void SaveToDB(Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase filesharebase)
        {
            // The optional count query and the write both use this factory and the connection
            // string below, each on its own connection.
            System.Data.Common.DbProviderFactory _Factory = Obrefen.CWW.CWWLib.Common.GetFactoryProvider();
            string __connectionString = Obrefen.CWW.CWWLib.Common.getDSN();
            // Set only on the SQL Server Compact path. For any other provider it stays false and
            // is not consulted.
            bool exists = false;
            // SQL Server Compact does not accept IF/BEGIN/END batches. For that provider,
            // existence is checked by a separate query, and only a plain INSERT or UPDATE is sent
            // afterwards. The check and the write run on different connections, with nothing
            // joining them in one transaction.
            if (_Factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (System.Data.IDbConnection dbConnection = _Factory.CreateConnection())
                {
                    dbConnection.ConnectionString = __connectionString;
                    using (System.Data.IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        // Counts the rows with this key. A parameter carries the id rather than
                        // text spliced into the query.
                        dbCommand.CommandText = "select COUNT([FileShareID]) As CNT from [NewCSScanServiceFileShare] where [FileShareID] = @FileShareID";
                        dbCommand.CommandType = System.Data.CommandType.Text;
                        System.Data.IDbDataParameter parameter_259 = dbCommand.CreateParameter();
                        parameter_259.ParameterName = "@FileShareID";
                        parameter_259.Value = filesharebase.FileShareID;
                        dbCommand.Parameters.Add(parameter_259);
                        // Opened on the command's connection. The using blocks close and dispose
                        // it if ExecuteReader throws before the explicit Close.
                        dbCommand.Connection.Open();
                        using (System.Data.IDataReader dr = dbCommand.ExecuteReader())
                        {
                            // A count above zero means a row exists. With FileShareID as the key,
                            // at most one row is expected.
                            while (dr.Read())
                                if (System.Convert.ToInt32(dr["CNT"]) > 0)
                                    exists = true;
                        }
                        dbCommand.Connection.Close();
                    }
                }
            }
            // The INSERT and UPDATE texts are built once each and then combined into fullStoproc
            // according to the provider.
            System.Text.StringBuilder insertStoproc = new System.Text.StringBuilder();
            System.Text.StringBuilder updateStoproc = new System.Text.StringBuilder();
            System.Text.StringBuilder fullStoproc = new System.Text.StringBuilder();
            // Columns and VALUES placeholders pair up by position. For example, the 17th column,
            // PasswordEnabled, takes the 17th value, @PasswordEnabled. Adding a column to one list
            // only shifts every later pair.
            insertStoproc.AppendLine("INSERT INTO [NewCSScanServiceFileShare] (");
            insertStoproc.AppendLine("[FileShareID],");
            insertStoproc.AppendLine("[EntityID],");
            insertStoproc.AppendLine("[RepositoryIndex],");
            insertStoproc.AppendLine("[ValidationServerIndex],");
            insertStoproc.AppendLine("[AliasNameEnabled],");
            insertStoproc.AppendLine("[AliasNameValue],");
            insertStoproc.AppendLine("[ProtocolEnabled],");
            insertStoproc.AppendLine("[ProtocolValue],");
            insertStoproc.AppendLine("[IPAddressOrDNSNameEnabled],");
            insertStoproc.AppendLine("[IPAddressOrDNSNameValue],");
            insertStoproc.AppendLine("[PortEnabled],");
            insertStoproc.AppendLine("[PortValue],");
            insertStoproc.AppendLine("[SSLCertEnabled],");
            insertStoproc.AppendLine("[SSLCertValue],");
            insertStoproc.AppendLine("[LoginNameEnabled],");
            insertStoproc.AppendLine("[LoginNameValue],");
            insertStoproc.AppendLine("[PasswordEnabled],");
            insertStoproc.AppendLine("[PasswordValue],");
            insertStoproc.AppendLine("[PathEnabled],");
            insertStoproc.AppendLine("[PathValue],");
            insertStoproc.AppendLine("[HttpScriptPathEnabled],");
            insertStoproc.AppendLine("[HttpScriptPathValue],");
            insertStoproc.AppendLine("[NWServerNameEnabled],");
            insertStoproc.AppendLine("[NWServerNameValue],");
            insertStoproc.AppendLine("[NWSystemVolumeEnabled],");
            insertStoproc.AppendLine("[NWSystemVolumeValue],");
            insertStoproc.AppendLine("[NWNDSTreeEnabled],");
            insertStoproc.AppendLine("[NWNDSTreeValue],");
            insertStoproc.AppendLine("[NWNDSContextEnabled],");
            insertStoproc.AppendLine("[NWNDSContextValue],");
            insertStoproc.AppendLine("[SMBShareNameEnabled],");
            insertStoproc.AppendLine("[SMBShareNameValue],");
            insertStoproc.AppendLine("[OverwritePolicy],");
            insertStoproc.AppendLine("[FileShareType],");
            insertStoproc.AppendLine("[SMTPDomainNameEnabled],");
            insertStoproc.AppendLine("[SMTPDomainNameValue],");
            insertStoproc.AppendLine("[LoginCredentialsEnabled],");
            insertStoproc.AppendLine("[LoginCredentialsValue],");
            insertStoproc.AppendLine("[ResponseTimeEnabled],");
            insertStoproc.AppendLine("[ResponseTimeValue],");
            insertStoproc.AppendLine("[EnabledEnabled],");
            insertStoproc.AppendLine("[EnabledValue],");
            insertStoproc.AppendLine("[FileNameEnabled],");
            insertStoproc.AppendLine("[FileNameValue],");
            insertStoproc.AppendLine("[EmailNotificationEnabled],");
            insertStoproc.AppendLine("[EmailNotificationValue],");
            insertStoproc.AppendLine("[NotificationAddressEnabled],");
            insertStoproc.AppendLine("[NotificationAddressValue],");
            insertStoproc.AppendLine("[LoginCredentialsSourceEnabled],");
            insertStoproc.AppendLine("[LoginCredentialsSourceValue]");
            // Fifty columns come before this line and fifty placeholders after it; the two counts
            // must stay equal.
            insertStoproc.AppendLine(") values (");
            insertStoproc.AppendLine("@FileShareID,");
            insertStoproc.AppendLine("@EntityID,");
            insertStoproc.AppendLine("@RepositoryIndex,");
            insertStoproc.AppendLine("@ValidationServerIndex,");
            insertStoproc.AppendLine("@AliasNameEnabled,");
            insertStoproc.AppendLine("@AliasNameValue,");
            insertStoproc.AppendLine("@ProtocolEnabled,");
            insertStoproc.AppendLine("@ProtocolValue,");
            insertStoproc.AppendLine("@IPAddressOrDNSNameEnabled,");
            insertStoproc.AppendLine("@IPAddressOrDNSNameValue,");
            insertStoproc.AppendLine("@PortEnabled,");
            insertStoproc.AppendLine("@PortValue,");
            insertStoproc.AppendLine("@SSLCertEnabled,");
            insertStoproc.AppendLine("@SSLCertValue,");
            insertStoproc.AppendLine("@LoginNameEnabled,");
            insertStoproc.AppendLine("@LoginNameValue,");
            insertStoproc.AppendLine("@PasswordEnabled,");
            insertStoproc.AppendLine("@PasswordValue,");
            insertStoproc.AppendLine("@PathEnabled,");
            insertStoproc.AppendLine("@PathValue,");
            insertStoproc.AppendLine("@HttpScriptPathEnabled,");
            insertStoproc.AppendLine("@HttpScriptPathValue,");
            insertStoproc.AppendLine("@NWServerNameEnabled,");
            insertStoproc.AppendLine("@NWServerNameValue,");
            insertStoproc.AppendLine("@NWSystemVolumeEnabled,");
            insertStoproc.AppendLine("@NWSystemVolumeValue,");
            insertStoproc.AppendLine("@NWNDSTreeEnabled,");
            insertStoproc.AppendLine("@NWNDSTreeValue,");
            insertStoproc.AppendLine("@NWNDSContextEnabled,");
            insertStoproc.AppendLine("@NWNDSContextValue,");
            insertStoproc.AppendLine("@SMBShareNameEnabled,");
            insertStoproc.AppendLine("@SMBShareNameValue,");
            insertStoproc.AppendLine("@OverwritePolicy,");
            insertStoproc.AppendLine("@FileShareType,");
            insertStoproc.AppendLine("@SMTPDomainNameEnabled,");
            insertStoproc.AppendLine("@SMTPDomainNameValue,");
            insertStoproc.AppendLine("@LoginCredentialsEnabled,");
            insertStoproc.AppendLine("@LoginCredentialsValue,");
            insertStoproc.AppendLine("@ResponseTimeEnabled,");
            insertStoproc.AppendLine("@ResponseTimeValue,");
            insertStoproc.AppendLine("@EnabledEnabled,");
            insertStoproc.AppendLine("@EnabledValue,");
            insertStoproc.AppendLine("@FileNameEnabled,");
            insertStoproc.AppendLine("@FileNameValue,");
            insertStoproc.AppendLine("@EmailNotificationEnabled,");
            insertStoproc.AppendLine("@EmailNotificationValue,");
            insertStoproc.AppendLine("@NotificationAddressEnabled,");
            insertStoproc.AppendLine("@NotificationAddressValue,");
            insertStoproc.AppendLine("@LoginCredentialsSourceEnabled,");
            insertStoproc.AppendLine("@LoginCredentialsSourceValue");
            insertStoproc.AppendLine(")");
            // The UPDATE lists the same 50 columns as name = @name pairs, so here only the names
            // matter, not the order.
            updateStoproc.AppendLine("UPDATE [NewCSScanServiceFileShare] SET ");
            // Re-assigns the key to itself. @FileShareID is the same value in SET and WHERE.
            updateStoproc.AppendLine("[FileShareID] = @FileShareID,");
            updateStoproc.AppendLine("[EntityID] = @EntityID,");
            updateStoproc.AppendLine("[RepositoryIndex] = @RepositoryIndex,");
            updateStoproc.AppendLine("[ValidationServerIndex] = @ValidationServerIndex,");
            updateStoproc.AppendLine("[AliasNameEnabled] = @AliasNameEnabled,");
            updateStoproc.AppendLine("[AliasNameValue] = @AliasNameValue,");
            updateStoproc.AppendLine("[ProtocolEnabled] = @ProtocolEnabled,");
            updateStoproc.AppendLine("[ProtocolValue] = @ProtocolValue,");
            updateStoproc.AppendLine("[IPAddressOrDNSNameEnabled] = @IPAddressOrDNSNameEnabled,");
            updateStoproc.AppendLine("[IPAddressOrDNSNameValue] = @IPAddressOrDNSNameValue,");
            updateStoproc.AppendLine("[PortEnabled] = @PortEnabled,");
            updateStoproc.AppendLine("[PortValue] = @PortValue,");
            updateStoproc.AppendLine("[SSLCertEnabled] = @SSLCertEnabled,");
            updateStoproc.AppendLine("[SSLCertValue] = @SSLCertValue,");
            updateStoproc.AppendLine("[LoginNameEnabled] = @LoginNameEnabled,");
            updateStoproc.AppendLine("[LoginNameValue] = @LoginNameValue,");
            updateStoproc.AppendLine("[PasswordEnabled] = @PasswordEnabled,");
            updateStoproc.AppendLine("[PasswordValue] = @PasswordValue,");
            updateStoproc.AppendLine("[PathEnabled] = @PathEnabled,");
            updateStoproc.AppendLine("[PathValue] = @PathValue,");
            updateStoproc.AppendLine("[HttpScriptPathEnabled] = @HttpScriptPathEnabled,");
            updateStoproc.AppendLine("[HttpScriptPathValue] = @HttpScriptPathValue,");
            updateStoproc.AppendLine("[NWServerNameEnabled] = @NWServerNameEnabled,");
            updateStoproc.AppendLine("[NWServerNameValue] = @NWServerNameValue,");
            updateStoproc.AppendLine("[NWSystemVolumeEnabled] = @NWSystemVolumeEnabled,");
            updateStoproc.AppendLine("[NWSystemVolumeValue] = @NWSystemVolumeValue,");
            updateStoproc.AppendLine("[NWNDSTreeEnabled] = @NWNDSTreeEnabled,");
            updateStoproc.AppendLine("[NWNDSTreeValue] = @NWNDSTreeValue,");
            updateStoproc.AppendLine("[NWNDSContextEnabled] = @NWNDSContextEnabled,");
            updateStoproc.AppendLine("[NWNDSContextValue] = @NWNDSContextValue,");
            updateStoproc.AppendLine("[SMBShareNameEnabled] = @SMBShareNameEnabled,");
            updateStoproc.AppendLine("[SMBShareNameValue] = @SMBShareNameValue,");
            updateStoproc.AppendLine("[OverwritePolicy] = @OverwritePolicy,");
            updateStoproc.AppendLine("[FileShareType] = @FileShareType,");
            updateStoproc.AppendLine("[SMTPDomainNameEnabled] = @SMTPDomainNameEnabled,");
            updateStoproc.AppendLine("[SMTPDomainNameValue] = @SMTPDomainNameValue,");
            updateStoproc.AppendLine("[LoginCredentialsEnabled] = @LoginCredentialsEnabled,");
            updateStoproc.AppendLine("[LoginCredentialsValue] = @LoginCredentialsValue,");
            updateStoproc.AppendLine("[ResponseTimeEnabled] = @ResponseTimeEnabled,");
            updateStoproc.AppendLine("[ResponseTimeValue] = @ResponseTimeValue,");
            updateStoproc.AppendLine("[EnabledEnabled] = @EnabledEnabled,");
            updateStoproc.AppendLine("[EnabledValue] = @EnabledValue,");
            updateStoproc.AppendLine("[FileNameEnabled] = @FileNameEnabled,");
            updateStoproc.AppendLine("[FileNameValue] = @FileNameValue,");
            updateStoproc.AppendLine("[EmailNotificationEnabled] = @EmailNotificationEnabled,");
            updateStoproc.AppendLine("[EmailNotificationValue] = @EmailNotificationValue,");
            updateStoproc.AppendLine("[NotificationAddressEnabled] = @NotificationAddressEnabled,");
            updateStoproc.AppendLine("[NotificationAddressValue] = @NotificationAddressValue,");
            updateStoproc.AppendLine("[LoginCredentialsSourceEnabled] = @LoginCredentialsSourceEnabled,");
            updateStoproc.AppendLine("[LoginCredentialsSourceValue] = @LoginCredentialsSourceValue");
            // Limited to the one key. Every other column, including the indexes and the type, is
            // overwritten with the instance's values.
            updateStoproc.AppendLine("WHERE");
            updateStoproc.AppendLine("[FileShareID] = @FileShareID");
            // The provider test compares the factory's type name string. Any other provider gets
            // the single-batch form.
            if (_Factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // On SQL Server Compact only one statement is sent, chosen from the earlier count.
                // For example, a count of 1 sends the UPDATE and a count of 0 sends the INSERT.
                if (exists)
                {
                    fullStoproc.AppendLine(updateStoproc.ToString());
                }
                else
                {
                    fullStoproc.AppendLine(insertStoproc.ToString());
                }
            }
            else
            {
                // Lets the server choose insert or update in one round trip, using the same
                // parameters in both branches.
                fullStoproc.AppendLine("if not exists(select [FileShareID] from [NewCSScanServiceFileShare] where [FileShareID] = @FileShareID)");
                // Only the branch the server picks runs, but parameters for all 50 columns are
                // bound either way.
                fullStoproc.AppendLine("BEGIN");
                fullStoproc.AppendLine(insertStoproc.ToString());
                fullStoproc.AppendLine("END");
                fullStoproc.AppendLine("ELSE");
                fullStoproc.AppendLine("BEGIN");
                fullStoproc.AppendLine(updateStoproc.ToString());
                fullStoproc.AppendLine("END");
            }
            // Receives the text from FormatString through the out parameter; this is the text set
            // on the command.
            string formatedStoproc = "";
            // The command text is passed through FormatString, and only its output is executed.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out formatedStoproc, fullStoproc.ToString(), true);
            // A second connection, separate from the one used for the count query, carries the
            // write.
            using (System.Data.IDbConnection dbConnection = _Factory.CreateConnection())
            {
                dbConnection.ConnectionString = __connectionString;
                using (System.Data.IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = formatedStoproc;
                    dbCommand.CommandType = System.Data.CommandType.Text;
                    // No DbType is set on any parameter, so the provider infers each type from the
                    // CLR value: Guid, int, bool or string.
                    System.Data.IDbDataParameter parameter = dbCommand.CreateParameter();
                    parameter.ParameterName = "@FileShareID";
                    parameter.Value = filesharebase.FileShareID;
                    dbCommand.Parameters.Add(parameter);
                    System.Data.IDbDataParameter parameter_260 = dbCommand.CreateParameter();
                    parameter_260.ParameterName = "@EntityID";
                    parameter_260.Value = filesharebase.EntityID;
                    dbCommand.Parameters.Add(parameter_260);
                    System.Data.IDbDataParameter parameter_261 = dbCommand.CreateParameter();
                    parameter_261.ParameterName = "@RepositoryIndex";
                    // An index that was never loaded or set goes in as -1.
                    parameter_261.Value = filesharebase.RepositoryIndex;
                    dbCommand.Parameters.Add(parameter_261);
                    System.Data.IDbDataParameter parameter_262 = dbCommand.CreateParameter();
                    parameter_262.ParameterName = "@ValidationServerIndex";
                    parameter_262.Value = filesharebase.ValidationServerIndex;
                    dbCommand.Parameters.Add(parameter_262);
                    System.Data.IDbDataParameter parameter_263 = dbCommand.CreateParameter();
                    parameter_263.ParameterName = "@AliasNameEnabled";
                    parameter_263.Value = filesharebase.AliasNameEnabled;
                    dbCommand.Parameters.Add(parameter_263);
                    System.Data.IDbDataParameter parameter_264 = dbCommand.CreateParameter();
                    parameter_264.ParameterName = "@AliasNameValue";
                    // String settings are passed as they stand. A null string goes in as a null
                    // parameter value, not as DBNull.
                    parameter_264.Value = filesharebase.AliasNameValue;
                    dbCommand.Parameters.Add(parameter_264);
                    System.Data.IDbDataParameter parameter_265 = dbCommand.CreateParameter();
                    parameter_265.ParameterName = "@ProtocolEnabled";
                    parameter_265.Value = filesharebase.ProtocolEnabled;
                    dbCommand.Parameters.Add(parameter_265);
                    System.Data.IDbDataParameter parameter_266 = dbCommand.CreateParameter();
                    parameter_266.ParameterName = "@ProtocolValue";
                    parameter_266.Value = filesharebase.ProtocolValue;
                    dbCommand.Parameters.Add(parameter_266);
                    System.Data.IDbDataParameter parameter_267 = dbCommand.CreateParameter();
                    parameter_267.ParameterName = "@IPAddressOrDNSNameEnabled";
                    parameter_267.Value = filesharebase.IPAddressOrDNSNameEnabled;
                    dbCommand.Parameters.Add(parameter_267);
                    System.Data.IDbDataParameter parameter_268 = dbCommand.CreateParameter();
                    parameter_268.ParameterName = "@IPAddressOrDNSNameValue";
                    parameter_268.Value = filesharebase.IPAddressOrDNSNameValue;
                    dbCommand.Parameters.Add(parameter_268);
                    System.Data.IDbDataParameter parameter_269 = dbCommand.CreateParameter();
                    parameter_269.ParameterName = "@PortEnabled";
                    parameter_269.Value = filesharebase.PortEnabled;
                    dbCommand.Parameters.Add(parameter_269);
                    System.Data.IDbDataParameter parameter_270 = dbCommand.CreateParameter();
                    parameter_270.ParameterName = "@PortValue";
                    parameter_270.Value = filesharebase.PortValue;
                    dbCommand.Parameters.Add(parameter_270);
                    System.Data.IDbDataParameter parameter_271 = dbCommand.CreateParameter();
                    parameter_271.ParameterName = "@SSLCertEnabled";
                    parameter_271.Value = filesharebase.SSLCertEnabled;
                    dbCommand.Parameters.Add(parameter_271);
                    System.Data.IDbDataParameter parameter_272 = dbCommand.CreateParameter();
                    parameter_272.ParameterName = "@SSLCertValue";
                    parameter_272.Value = filesharebase.SSLCertValue;
                    dbCommand.Parameters.Add(parameter_272);
                    System.Data.IDbDataParameter parameter_273 = dbCommand.CreateParameter();
                    parameter_273.ParameterName = "@LoginNameEnabled";
                    parameter_273.Value = filesharebase.LoginNameEnabled;
                    dbCommand.Parameters.Add(parameter_273);
                    System.Data.IDbDataParameter parameter_274 = dbCommand.CreateParameter();
                    parameter_274.ParameterName = "@LoginNameValue";
                    parameter_274.Value = filesharebase.LoginNameValue;
                    dbCommand.Parameters.Add(parameter_274);
                    System.Data.IDbDataParameter parameter_275 = dbCommand.CreateParameter();
                    parameter_275.ParameterName = "@PasswordEnabled";
                    // The CodewordEnabled property feeds the column named PasswordEnabled.
                    parameter_275.Value = filesharebase.CodewordEnabled;
                    dbCommand.Parameters.Add(parameter_275);
                    System.Data.IDbDataParameter parameter_276 = dbCommand.CreateParameter();
                    parameter_276.ParameterName = "@PasswordValue";
                    parameter_276.Value = filesharebase.PasswordValue;
                    dbCommand.Parameters.Add(parameter_276);
                    System.Data.IDbDataParameter parameter_277 = dbCommand.CreateParameter();
                    parameter_277.ParameterName = "@PathEnabled";
                    parameter_277.Value = filesharebase.PathEnabled;
                    dbCommand.Parameters.Add(parameter_277);
                    System.Data.IDbDataParameter parameter_278 = dbCommand.CreateParameter();
                    parameter_278.ParameterName = "@PathValue";
                    parameter_278.Value = filesharebase.PathValue;
                    dbCommand.Parameters.Add(parameter_278);
                    System.Data.IDbDataParameter parameter_279 = dbCommand.CreateParameter();
                    parameter_279.ParameterName = "@HttpScriptPathEnabled";
                    parameter_279.Value = filesharebase.HttpScriptPathEnabled;
                    dbCommand.Parameters.Add(parameter_279);
                    System.Data.IDbDataParameter parameter_280 = dbCommand.CreateParameter();
                    parameter_280.ParameterName = "@HttpScriptPathValue";
                    parameter_280.Value = filesharebase.HttpScriptPathValue;
                    dbCommand.Parameters.Add(parameter_280);
                    System.Data.IDbDataParameter parameter_281 = dbCommand.CreateParameter();
                    parameter_281.ParameterName = "@NWServerNameEnabled";
                    parameter_281.Value = filesharebase.NWServerNameEnabled;
                    dbCommand.Parameters.Add(parameter_281);
                    System.Data.IDbDataParameter parameter_282 = dbCommand.CreateParameter();
                    parameter_282.ParameterName = "@NWServerNameValue";
                    parameter_282.Value = filesharebase.NWServerNameValue;
                    dbCommand.Parameters.Add(parameter_282);
                    System.Data.IDbDataParameter parameter_283 = dbCommand.CreateParameter();
                    parameter_283.ParameterName = "@NWSystemVolumeEnabled";
                    parameter_283.Value = filesharebase.NWSystemVolumeEnabled;
                    dbCommand.Parameters.Add(parameter_283);
                    System.Data.IDbDataParameter parameter_284 = dbCommand.CreateParameter();
                    parameter_284.ParameterName = "@NWSystemVolumeValue";
                    parameter_284.Value = filesharebase.NWSystemVolumeValue;
                    dbCommand.Parameters.Add(parameter_284);
                    System.Data.IDbDataParameter parameter_285 = dbCommand.CreateParameter();
                    parameter_285.ParameterName = "@NWNDSTreeEnabled";
                    parameter_285.Value = filesharebase.NWNDSTreeEnabled;
                    dbCommand.Parameters.Add(parameter_285);
                    System.Data.IDbDataParameter parameter_286 = dbCommand.CreateParameter();
                    parameter_286.ParameterName = "@NWNDSTreeValue";
                    parameter_286.Value = filesharebase.NWNDSTreeValue;
                    dbCommand.Parameters.Add(parameter_286);
                    System.Data.IDbDataParameter parameter_287 = dbCommand.CreateParameter();
                    parameter_287.ParameterName = "@NWNDSContextEnabled";
                    parameter_287.Value = filesharebase.NWNDSContextEnabled;
                    dbCommand.Parameters.Add(parameter_287);
                    System.Data.IDbDataParameter parameter_288 = dbCommand.CreateParameter();
                    parameter_288.ParameterName = "@NWNDSContextValue";
                    parameter_288.Value = filesharebase.NWNDSContextValue;
                    dbCommand.Parameters.Add(parameter_288);
                    System.Data.IDbDataParameter parameter_289 = dbCommand.CreateParameter();
                    parameter_289.ParameterName = "@SMBShareNameEnabled";
                    parameter_289.Value = filesharebase.SMBShareNameEnabled;
                    dbCommand.Parameters.Add(parameter_289);
                    System.Data.IDbDataParameter parameter_290 = dbCommand.CreateParameter();
                    parameter_290.ParameterName = "@SMBShareNameValue";
                    parameter_290.Value = filesharebase.SMBShareNameValue;
                    dbCommand.Parameters.Add(parameter_290);
                    System.Data.IDbDataParameter parameter_291 = dbCommand.CreateParameter();
                    parameter_291.ParameterName = "@OverwritePolicy";
                    parameter_291.Value = filesharebase.OverwritePolicy;
                    dbCommand.Parameters.Add(parameter_291);
                    System.Data.IDbDataParameter parameter_292 = dbCommand.CreateParameter();
                    parameter_292.ParameterName = "@FileShareType";
                    // Sends the int form of the type, which matches the int cast SetFromDataReader
                    // uses when reading it back.
                    parameter_292.Value = filesharebase.FileShareType;
                    dbCommand.Parameters.Add(parameter_292);
                    System.Data.IDbDataParameter parameter_293 = dbCommand.CreateParameter();
                    parameter_293.ParameterName = "@SMTPDomainNameEnabled";
                    parameter_293.Value = filesharebase.SMTPDomainNameEnabled;
                    dbCommand.Parameters.Add(parameter_293);
                    System.Data.IDbDataParameter parameter_294 = dbCommand.CreateParameter();
                    parameter_294.ParameterName = "@SMTPDomainNameValue";
                    parameter_294.Value = filesharebase.SMTPDomainNameValue;
                    dbCommand.Parameters.Add(parameter_294);
                    System.Data.IDbDataParameter parameter_295 = dbCommand.CreateParameter();
                    parameter_295.ParameterName = "@LoginCredentialsEnabled";
                    parameter_295.Value = filesharebase.LoginCredentialsEnabled;
                    dbCommand.Parameters.Add(parameter_295);
                    System.Data.IDbDataParameter parameter_296 = dbCommand.CreateParameter();
                    parameter_296.ParameterName = "@LoginCredentialsValue";
                    parameter_296.Value = filesharebase.LoginCredentialsValue;
                    dbCommand.Parameters.Add(parameter_296);
                    System.Data.IDbDataParameter parameter_297 = dbCommand.CreateParameter();
                    parameter_297.ParameterName = "@ResponseTimeEnabled";
                    parameter_297.Value = filesharebase.ResponseTimeEnabled;
                    dbCommand.Parameters.Add(parameter_297);
                    System.Data.IDbDataParameter parameter_298 = dbCommand.CreateParameter();
                    parameter_298.ParameterName = "@ResponseTimeValue";
                    parameter_298.Value = filesharebase.ResponseTimeValue;
                    dbCommand.Parameters.Add(parameter_298);
                    System.Data.IDbDataParameter parameter_299 = dbCommand.CreateParameter();
                    parameter_299.ParameterName = "@EnabledEnabled";
                    parameter_299.Value = filesharebase.EnabledEnabled;
                    dbCommand.Parameters.Add(parameter_299);
                    System.Data.IDbDataParameter parameter_300 = dbCommand.CreateParameter();
                    parameter_300.ParameterName = "@EnabledValue";
                    parameter_300.Value = filesharebase.EnabledValue;
                    dbCommand.Parameters.Add(parameter_300);
                    System.Data.IDbDataParameter parameter_301 = dbCommand.CreateParameter();
                    parameter_301.ParameterName = "@FileNameEnabled";
                    parameter_301.Value = filesharebase.FileNameEnabled;
                    dbCommand.Parameters.Add(parameter_301);
                    System.Data.IDbDataParameter parameter_302 = dbCommand.CreateParameter();
                    parameter_302.ParameterName = "@FileNameValue";
                    parameter_302.Value = filesharebase.FileNameValue;
                    dbCommand.Parameters.Add(parameter_302);
                    System.Data.IDbDataParameter parameter_303 = dbCommand.CreateParameter();
                    parameter_303.ParameterName = "@EmailNotificationEnabled";
                    parameter_303.Value = filesharebase.EmailNotificationEnabled;
                    dbCommand.Parameters.Add(parameter_303);
                    System.Data.IDbDataParameter parameter_304 = dbCommand.CreateParameter();
                    parameter_304.ParameterName = "@EmailNotificationValue";
                    parameter_304.Value = filesharebase.EmailNotificationValue;
                    dbCommand.Parameters.Add(parameter_304);
                    System.Data.IDbDataParameter parameter_305 = dbCommand.CreateParameter();
                    parameter_305.ParameterName = "@NotificationAddressEnabled";
                    parameter_305.Value = filesharebase.NotificationAddressEnabled;
                    dbCommand.Parameters.Add(parameter_305);
                    System.Data.IDbDataParameter parameter_306 = dbCommand.CreateParameter();
                    parameter_306.ParameterName = "@NotificationAddressValue";
                    parameter_306.Value = filesharebase.NotificationAddressValue;
                    dbCommand.Parameters.Add(parameter_306);
                    System.Data.IDbDataParameter parameter_307 = dbCommand.CreateParameter();
                    parameter_307.ParameterName = "@LoginCredentialsSourceEnabled";
                    parameter_307.Value = filesharebase.LoginCredentialsSourceEnabled;
                    dbCommand.Parameters.Add(parameter_307);
                    System.Data.IDbDataParameter parameter_308 = dbCommand.CreateParameter();
                    parameter_308.ParameterName = "@LoginCredentialsSourceValue";
                    parameter_308.Value = filesharebase.LoginCredentialsSourceValue;
                    dbCommand.Parameters.Add(parameter_308);
                    // Opened only after all 50 parameters are bound.
                    dbCommand.Connection.Open();
                    // The affected-row count is not read, so the method returns the same way
                    // whether the batch inserted or updated.
                    dbCommand.ExecuteNonQuery();
                    dbCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Empty virtual method that a derived class can override.
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }

        /// <summary>
        /// Empty here, so when Save takes the IsPrinter branch this class writes nothing. A derived
        /// class can override it.
        /// </summary>
        protected virtual void SaveToDevice()
        {
        }

        /// <summary>
        /// Returns a default entry, with IsNew true and the given FileShareID, when no row matches.
        /// If several rows match, the last one read wins. Never returns null.
        /// </summary>
        public static Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase GetByIdentity(System.Guid fileshareid)
        {
            System.Data.Common.DbProviderFactory _Factory = Obrefen.CWW.CWWLib.Common.GetFactoryProvider();
            string __connectionString = Obrefen.CWW.CWWLib.Common.getDSN();
            // Placeholder returned when no row matches. Its IsNew field starts true.
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase filesharebase = new Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase();
            // Set through the property, so the placeholder is marked dirty when the id differs
            // from Guid.Empty. A row found by the reader replaces this object entirely.
            filesharebase.FileShareID = fileshareid;
            using (System.Data.IDbConnection dbConnection = _Factory.CreateConnection())
            {
                dbConnection.ConnectionString = __connectionString;
                using (System.Data.IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    // select * returns every column of the table. SetFromDataReader reads them by
                    // name, so each column it names must exist, while extra columns are ignored.
                    dbCommand.CommandText = "select * from [NewCSScanServiceFileShare] where [FileShareID] = @FileShareID";
                    dbCommand.CommandType = System.Data.CommandType.Text;
                    System.Data.IDbDataParameter parameter_309 = dbCommand.CreateParameter();
                    parameter_309.ParameterName = "@FileShareID";
                    // Passed as a Guid value to match the key column.
                    parameter_309.Value = fileshareid;
                    dbCommand.Parameters.Add(parameter_309);
                    dbCommand.Connection.Open();
                    using (System.Data.IDataReader dr = dbCommand.ExecuteReader())
                    {
                        // Zero rows leave the placeholder in place, and each row read replaces the
                        // result.
                        while (dr.Read())
                        {
                            // SetFromDataReader creates a fresh object, so the FileShareID set
                            // above and any earlier row are discarded.
                            filesharebase = Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase.SetFromDataReader(dr);
                            // Marks the entry as found. This flag is what LoadFromDB copies to
                            // tell a found row from a missing one.
                            filesharebase.IsNew = false;
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            // Returns either the placeholder, with IsNew true and _Changed true when the id was
            // not Guid.Empty, or the last row read, with IsNew false and _Changed false.
            return filesharebase;
        }

        /// <summary>
        /// Looks up an entry through a stored procedure chosen by the type. The PolicyID set on the
        /// placeholder survives only when no row is found, because a read row replaces the whole
        /// object.
        /// </summary>
        public static Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase GetByIdentity(int policyID, Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType fileshareType, int repoIndex, int validationServerIndex)
        {
            System.Data.Common.DbProviderFactory _Factory = Obrefen.CWW.CWWLib.Common.GetFactoryProvider();
            string __connectionString = Obrefen.CWW.CWWLib.Common.getDSN();
            // Placeholder returned when the procedure yields no rows.
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase fileShareBase = new Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase();
            // Set through the PolicyID property inherited from the base class.
            fileShareBase.PolicyID = policyID;
            using (System.Data.IDbConnection dbConnection = _Factory.CreateConnection())
            {
                dbConnection.ConnectionString = __connectionString;
                using (System.Data.IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    // The type is not passed as a parameter; it only chooses which procedure runs.
                    switch (fileshareType)
                    {
                        case Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanToFileRepository:
                            dbCommand.CommandText = "Policy_Get_NewCSScanServiceFileShareByPolicyID_ScanToFileRepository";
                            break;
                        case Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanToFileTemplatePool:
                            dbCommand.CommandText = "Policy_Get_NewCSScanServiceFileShareByPolicyID_ScanToFileTemplatePool";
                            break;
                        case Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanToFileValidationServer:
                            dbCommand.CommandText = "Policy_Get_NewCSScanServiceFileShareByPolicyID_ScanToFileValidationServer";
                            break;
                        // The FaxServer member maps to the procedure ending in ScanToFax. It is
                        // the only listed case where the enum member and the procedure suffix
                        // differ.
                        case Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.FaxServer:
                            dbCommand.CommandText = "Policy_Get_NewCSScanServiceFileShareByPolicyID_ScanToFax";
                            break;
                        case Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanTemplateTemplatePool:
                            dbCommand.CommandText = "Policy_Get_NewCSScanServiceFileShareByPolicyID_ScanTemplateTemplatePool";
                            break;
                        // For a type not listed, CommandText stays unset and the call fails when
                        // executed.
                        default:
                            break;
                    }
                    // Every procedure receives the same three parameters, even where the type does
                    // not use one of the indexes.
                    dbCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    // These parameter names must match the ones the procedures declare in the
                    // database.
                    System.Data.IDbDataParameter parameter_229 = dbCommand.CreateParameter();
                    parameter_229.ParameterName = "@PolicyID";
                    parameter_229.Value = policyID;
                    dbCommand.Parameters.Add(parameter_229);
                    System.Data.IDbDataParameter parameter_230 = dbCommand.CreateParameter();
                    parameter_230.ParameterName = "@RepositoryIndex";
                    parameter_230.Value = repoIndex;
                    dbCommand.Parameters.Add(parameter_230);
                    System.Data.IDbDataParameter parameter_IDSVET1 = dbCommand.CreateParameter();
                    parameter_IDSVET1.ParameterName = "@ValidationServerIndex";
                    parameter_IDSVET1.Value = validationServerIndex;
                    dbCommand.Parameters.Add(parameter_IDSVET1);
                    dbCommand.Connection.Open();
                    using (System.Data.IDataReader dr = dbCommand.ExecuteReader())
                    {
                        // Each row is built by SetFromDataReader, so the procedure has to return
                        // every column that method reads.
                        while (dr.Read())
                        {
                            // If the procedure returns several rows, the last row read is
                            // returned.
                            fileShareBase = Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareBase.SetFromDataReader(dr);
                            // Marks the row as found, which LoadFromDB later copies into the
                            // loading instance.
                            fileShareBase.IsNew = false;
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            // When nothing matched, this is the placeholder with PolicyID set, IsNew true and
            // _Changed false.
            return fileShareBase;
        }        
        #endregion
    }
}
