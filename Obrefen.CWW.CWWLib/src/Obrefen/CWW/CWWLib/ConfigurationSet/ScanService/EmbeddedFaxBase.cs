/*
 * Holds one record of embedded-fax settings, mostly as pairs of an Enabled flag and a Value, and
 * moves it between a database table and memory. Reading goes from GetByIdentity, by Guid or by
 * policy number, through SetFromDataReader to a fresh instance, and LoadFromDB then copies that
 * instance's fields into this one; both loading constructors run this at once. Property setters
 * record any difference in the shared _Changed flag. Save checks that flag and hands the object to
 * SaveToDB, which inserts or updates the row, or to SaveToDevice when IsPrinter is set. Column
 * names, reader casts, copy lines and SQL parameters are kept in step by hand.
 */
#region Auto generated entity class

using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Text;
using System.Data.Common;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// The DataContract and DataMember attributes select DataContractSerializer, which builds
    /// objects without running constructors or field initializers. A deserialized copy therefore
    /// starts with every field at its type default: _Changed false, strings null, ints 0, before
    /// any member is applied. Each DataMember is then set through its property, so any incoming
    /// value that differs from that zero default marks the copy changed. For example, a
    /// Line1RuleValue of -1 differs from 0, so it sets _Changed on the copy even though -1 is the
    /// class default.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataEmbeddedFaxBase")]
    [XmlRoot("EmbeddedFaxBase")]
    public class EmbeddedFaxBase : ConfigSetBase, IEmbeddedFaxBase
    {
        /// <summary>
        /// Dirty flag that Save reads. Only the property setters raise it. LoadFromDB and
        /// SetFromDataReader write fields directly, and SaveToDB only reads, so none of them touch
        /// it. It has no DataMember, so it never travels with a serialized copy, and each copy's
        /// flag reflects only what its own setters saw.
        /// </summary>
        protected bool _Changed;

        /// <summary>
        /// This is true until a database row has been read into the object.
        /// </summary>
        protected bool _IsNew = true;

        /// <summary>
        /// Row key. SaveToDB uses it in the existence check and in the UPDATE's WHERE clause.
        /// GetByIdentity(Guid) uses it as the lookup value whenever PolicyID is not positive. The
        /// Guid constructor writes it straight to the field, and LoadFromDB then replaces it with
        /// the ID of whatever object the lookup returned.
        /// </summary>
        protected Guid _EmbeddedFaxID;

        /// <summary>
        /// Most settings come as an Enabled flag and a Value, each half with its own property and
        /// its own column. Nothing in this class checks Enabled before reading, copying or writing
        /// a Value. SaveToDB binds every Value even when its flag is false, so a disabled Value
        /// still round-trips unchanged through load and save.
        /// </summary>
        protected bool _ForwardingOnReceiveEnabled = false;
        protected bool _ForwardingOnReceiveValue = false;

        /// <summary>
        /// Line rule values start at -1, like most int settings here. SaveToDB binds the field and
        /// never DBNull, so an object loaded from a row whose column was NULL writes -1 into that
        /// column on its next save. After one such round trip, a NULL column and a stored -1 can no
        /// longer be told apart.
        /// </summary>
        protected bool _Line1RuleEnabled = false;
        protected int _Line1RuleValue = -1;

        protected bool _Line2RuleEnabled = false;
        protected int _Line2RuleValue = -1;

        /// <summary>
        /// Int settings default to -1, and that value is kept whenever the matching database column
        /// is null.
        /// </summary>
        protected int _NumberOfRules = -1;

        /// <summary>
        /// The five rule IDs have no initializer, so each starts as the default Guid.
        /// SetFromDataReader keeps that default for a NULL column, and SaveToDB binds the field as
        /// it is. A slot that was NULL in the table is therefore written back as the default Guid
        /// rather than NULL. No code in this class ties these slots to NumberOfRules.
        /// </summary>
        protected Guid _Rule1ID;
        protected Guid _Rule2ID;
        protected Guid _Rule3ID;
        protected Guid _Rule4ID;
        protected Guid _Rule5ID;

        /// <summary>
        /// Country code follows the -1 convention for its value. Both halves are read, copied and
        /// written like the other pairs, and no range or sign check is made on the number.
        /// </summary>
        protected bool _CountryCodeEnabled = false;
        protected int _CountryCodeValue = -1;

        protected bool _Line1NumberEnabled = false;
        /// <summary>
        /// String values start as the empty string, not null, so a fresh object binds empty text
        /// for each string column. The number and name setters compare with the static
        /// string.Equals, which is ordinal and case-sensitive. Changing only the letter case, for
        /// example from "a" to "A", therefore counts as a change and makes the next Save write.
        /// </summary>
        protected string _Line1NumberValue = "";

        protected bool _Line2NumberEnabled = false;
        protected string _Line2NumberValue = "";

        protected bool _Line1NameEnabled = false;
        protected string _Line1NameValue = "";
        
        protected bool _Line2NameEnabled = false;
        protected string _Line2NameValue = "";
        
        protected bool _Line1OptionsEnabled = false;
        protected int _Line1OptionsValue = -1;
        
        protected bool _Line2OptionsEnabled = false;
        protected int _Line2OptionsValue = -1;
        
        protected bool _FaxPasscodeLengthEnabled = false;
        protected int _FaxPasscodeLengthValue = -1;
        
        protected bool _FaxActivityReportEnabled = false;
        protected int _FaxActivityReportValue = -1;
        
        protected bool _BroadcastMultipollReportEnabled = false;
        protected int _BroadcastMultipollReportValue = -1;
        
        protected bool _ConfirmationReportOptionEnabled = false;
        protected int _ConfirmationReportOptionValue = -1;
        
        protected bool _ConfirmationPrintImageOptionEnabled = false;
        protected int _ConfirmationPrintImageOptionValue = -1;
        
        /// <summary>
        /// The forwarding-rule group has one Enabled/Value pair plus five separate rule ID slots.
        /// The IDs are plain fields with no link to the Value or to each other. Each one is loaded,
        /// copied and saved on its own, in the same way as Rule1ID to Rule5ID, and a NULL column
        /// leaves the default Guid.
        /// </summary>
        protected bool _EmbeddedFaxForwardingRuleEnabled = false;
        protected int _EmbeddedFaxForwardingRuleValue = -1;
        protected Guid _FaxForwardingRule1ID;
        protected Guid _FaxForwardingRule2ID;
        protected Guid _FaxForwardingRule3ID;
        protected Guid _FaxForwardingRule4ID;
        protected Guid _FaxForwardingRule5ID;
        
        protected bool _AutomaticRedialAttemptsEnabled = false;
        protected int _AutomaticRedialAttemptsValue = -1;
        
        /// <summary>
        /// Both halves of BatchSendEnable are bools, so the Value defaults to false rather than -1,
        /// and a NULL Value column loads as false.
        /// </summary>
        protected bool _BatchSendEnableEnabled = false;
        protected bool _BatchSendEnableValue = false;
        
        /// <summary>
        /// SendHeaderText and SendHeaderTextEnable are two independent pairs: one carries the
        /// header text, the other a bool. Each pair has its own Enabled flag and its own two
        /// columns. The INSERT and UPDATE lists name the SendHeaderTextEnable pair first. Because
        /// parameters bind by name, that order only has to match between the two halves of the
        /// INSERT.
        /// </summary>
        protected bool _SendHeaderTextEnabled = false;
        protected string _SendHeaderTextValue = "";
        
        protected bool _SendHeaderTextEnableEnabled = false;
        protected bool _SendHeaderTextEnableValue = false;
        
        /// <summary>
        /// Auto-answer delay defaults to 0, not -1, so a NULL column loads as 0. The fields and
        /// properties carry an IncomingFax_ prefix that the columns and SQL parameters lack. A
        /// search for the column name will not find these fields.
        /// </summary>
        protected bool _IncomingFax_AutoAnswerDelayEnabled = false;
        protected int _IncomingFax_AutoAnswerDelayValue = 0;
        
        /// <summary>
        /// Small, Long and Large values also default to 0. The Long and Large Enabled flags are the
        /// members without serializer attributes. Their fields are still read, copied and saved
        /// with the rest.
        /// </summary>
        protected bool _SmallEnabled = false;
        protected int _SmallValue = 0;
        
        protected bool _LongEnabled = false;
        protected int _LongValue = 0;
        
        protected bool _LargeEnabled = false;
        protected int _LargeValue = 0;
        
        /// <summary>
        /// Enum settings default to their Auto member, and a NULL column keeps that default after
        /// load. The column and parameter names drop the IncomingFax_ prefix and use PaperSettings
        /// and PaperSize.
        /// </summary>
        protected bool _IncomingFax_PaperSettingsEnabled = false;
        protected FaxPaperSettings _IncomingFax_PaperSettingsValue = FaxPaperSettings.Auto;
        
        protected bool _IncomingFax_PaperSizeEnabled = false;
        protected FaxPaperSize _IncomingFax_PaperSizeValue = FaxPaperSize.Auto;

        /// <summary>
        /// The lowercase fields from here up to the permission policy back properties with other
        /// names. _paperColorEnabled backs IncomingFax_PaperColorEnabled, _fitToPaperValue backs
        /// IncomingFax_FitToPaperValue, and the columns are PaperColor, PaperType and FitToPaper.
        /// When tracing a setting through LoadFromDB, SetFromDataReader and SaveToDB, search by the
        /// field name, because those methods mostly use fields.
        /// </summary>
        protected bool _paperColorEnabled = false;
        protected EmbeddedFaxPaperColor _paperColorValue = EmbeddedFaxPaperColor.Auto;

        protected bool _paperTypeEnabled = false;
        protected EmbeddedFaxPaperType _paperTypeValue = EmbeddedFaxPaperType.Auto;

        protected bool _fitToPaperEnabled = false;
        protected EmbeddedFaxFitToPaper _fitToPaperValue = EmbeddedFaxFitToPaper.Auto;

        protected bool _stapleEnabled = false;
        /// <summary>
        /// Staple, hole punch and two-sided default to 1, unlike the other int settings.
        /// </summary>
        protected int _stapleValue = 1;

        protected bool _holePunchEnabled = false;
        protected int _holePunchValue = 1;

        /// <summary>
        /// The two TwoSided fields differ in case, _2sidedEnabled and _2SidedValue. Both back
        /// properties named TwoSided and columns named TwoSided, and the value defaults to 1 like
        /// staple and hole punch.
        /// </summary>
        protected bool _2sidedEnabled = false;
        protected int _2SidedValue = 1;
        
        /// <summary>
        /// Holds ciphertext produced by Common.Encrypt, never the text that was given to the
        /// setter. The SecureReceivePassword column stores that same ciphertext. LoadFromDB and
        /// SetFromDataReader both write this field directly, so a loaded value is not encrypted a
        /// second time.
        /// </summary>
        protected bool _secureReceiveCodewordEnabled = false;
        protected string _secureReceiveCodeword = "";
        
        /// <summary>
        /// Secure-receive value defaults to Off. Its Enabled flag and the codeword's Enabled flag
        /// above are separate columns and are set independently.
        /// </summary>
        protected bool _secureReceiveEnabled = false;
        protected SecureReceiveSettings _secureReceiveValue = SecureReceiveSettings.Off;
        
        /// <summary>
        /// Permission policy defaults to NoRestrictions, and a NULL column keeps that default after
        /// load.
        /// </summary>
        protected bool _permissionPolicyEnabled = false;
        protected PermissionPolicy _permissionPolicyValue = PermissionPolicy.NoRestrictions;

        /// <summary>
        /// Ring volumes use -1 like most int settings. They are the last pairs in every column
        /// list, so a new column appended after them must also move the final comma in the INSERT
        /// and UPDATE text.
        /// </summary>
        protected bool _IncomingRingVolumeEnabled = false;
        protected int _IncomingRingVolumeValue = -1;

        protected bool _OutgoingRingVolumeEnabled = false;
        protected int _OutgoingRingVolumeValue = -1;

        /// <summary>
        /// Leaves every field at its declared default, with IsNew true and _Changed false, and
        /// reads nothing from the database. SetFromDataReader and both GetByIdentity overloads
        /// start from this constructor. Serializers that need a public parameterless constructor,
        /// such as XmlSerializer, use it too.
        /// </summary>
        public EmbeddedFaxBase() { }

        /// <summary>
        /// Loads at once by record ID. If the ID is not in the table, the instance keeps the
        /// defaults and IsNew stays true.
        /// </summary>
        public EmbeddedFaxBase(Guid embeddedfaxid)
        {
            // Assigned to the field rather than through the setter, so _Changed stays false and a
            // Save right after construction does not write.
            _EmbeddedFaxID = embeddedfaxid;
            // LoadFromDB is virtual and is called from a constructor. A subclass override
            // therefore runs before the subclass's own constructor body, and it sees the subclass
            // fields only at their initializer values.
            LoadFromDB();
        }
        /// <summary>
        /// Loads at once by policy. PolicyID must be set before LoadFromDB, because a positive
        /// value chooses the stored-procedure lookup.
        /// </summary>
        public EmbeddedFaxBase(int policyID)
        {
            // PolicyID belongs to the base type. It stays on this instance after loading, because
            // LoadFromDB copies only this class's fields.
            PolicyID = policyID;
            // Example: PolicyID 7 with one matching row from the stored procedure gives this
            // instance that row's ID, its settings and IsNew false. With no row, every setting
            // keeps its default.
            LoadFromDB();
        }

        [DataMember]
        public virtual bool IsNew
        {
            // A plain flag. Neither accessor touches _Changed, and Save does not consult IsNew.
            // SaveToDB does not clear it after an INSERT, so a newly written object keeps IsNew
            // true until it is loaded again.
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid EmbeddedFaxID
        {
            get { return _EmbeddedFaxID; }
            set
            {
                // Every setter follows this pattern. _Changed is sticky: once any property gets a
                // different value it stays true, and setting the old value back does not clear it.
                // No code in this class resets it to false, so after one change every later Save
                // call writes.
                _Changed = _Changed != true ? !value.Equals(_EmbeddedFaxID) : _Changed;
                // This assignment must come after the change test, because the test compares the
                // incoming value with the old one. Swapping the two lines would compare the value
                // with itself, and no change would ever be recorded.
                _EmbeddedFaxID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ForwardingOnReceiveEnabled
        {
            get { return _ForwardingOnReceiveEnabled; }
            set
            {
                // Trace for a bool: the field is false and _Changed is false, and true is set.
                // true.Equals(false) is false and its negation is true, so _Changed becomes true.
                // Setting false again afterwards takes the other branch and keeps _Changed true.
                _Changed = _Changed != true ? !value.Equals(_ForwardingOnReceiveEnabled) : _Changed;
                _ForwardingOnReceiveEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ForwardingOnReceiveValue
        {
            get { return _ForwardingOnReceiveValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_ForwardingOnReceiveValue) : _Changed;
                _ForwardingOnReceiveValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line1RuleEnabled
        {
            get { return _Line1RuleEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line1RuleEnabled) : _Changed;
                _Line1RuleEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Line1RuleValue
        {
            get { return _Line1RuleValue; }
            set
            {
                // Trace for an int: the field starts at -1, and setting 3 makes !3.Equals(-1)
                // true, so _Changed turns on and the field becomes 3. On a clean object, assigning
                // the value it already holds leaves _Changed false, so echoing loaded values back
                // does not cause a write.
                _Changed = _Changed != true ? !value.Equals(_Line1RuleValue) : _Changed;
                _Line1RuleValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line2RuleEnabled
        {
            get { return _Line2RuleEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line2RuleEnabled) : _Changed;
                _Line2RuleEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Line2RuleValue
        {
            get { return _Line2RuleValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line2RuleValue) : _Changed;
                _Line2RuleValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int NumberOfRules
        {
            get { return _NumberOfRules; }
            set
            {
                // No check ties NumberOfRules to the Rule1ID to Rule5ID slots or limits it to
                // five. Any int is stored and written as given.
                _Changed = _Changed != true ? !value.Equals(_NumberOfRules) : _Changed;
                _NumberOfRules = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid Rule1ID
        {
            get { return _Rule1ID; }
            set
            {
                // Guid.Equals compares the values, so the same Guid parsed from two different text
                // forms counts as equal and does not mark a change.
                _Changed = _Changed != true ? !value.Equals(_Rule1ID) : _Changed;
                _Rule1ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid Rule2ID
        {
            get { return _Rule2ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Rule2ID) : _Changed;
                _Rule2ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid Rule3ID
        {
            get { return _Rule3ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Rule3ID) : _Changed;
                _Rule3ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid Rule4ID
        {
            get { return _Rule4ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Rule4ID) : _Changed;
                _Rule4ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid Rule5ID
        {
            get { return _Rule5ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Rule5ID) : _Changed;
                _Rule5ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CountryCodeEnabled
        {
            get { return _CountryCodeEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_CountryCodeEnabled) : _Changed;
                _CountryCodeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CountryCodeValue
        {
            get { return _CountryCodeValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_CountryCodeValue) : _Changed;
                _CountryCodeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line1NumberEnabled
        {
            get { return _Line1NumberEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line1NumberEnabled) : _Changed;
                _Line1NumberEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Line1NumberValue
        {
            get { return _Line1NumberValue; }
            set
            {
                // Switching between null and text also marks the object changed.
                _Changed = _Changed != true ? !string.Equals(value, _Line1NumberValue) : _Changed;
                
                _Line1NumberValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line2NumberEnabled
        {
            get { return _Line2NumberEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line2NumberEnabled) : _Changed;
                _Line2NumberEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Line2NumberValue
        {
            get { return _Line2NumberValue; }
            set
            {
                // string.Equals treats two nulls as equal and null against text as different, so
                // this comparison itself does not throw on null.
                _Changed = _Changed != true ? !string.Equals(value, _Line2NumberValue) : _Changed;

                _Line2NumberValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line1NameEnabled
        {
            get { return _Line1NameEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line1NameEnabled) : _Changed;
                _Line1NameEnabled = value;
            }
        }
        
        [DataMember]
        [XmlAttribute]
        public virtual string Line1NameValue
        {
            get { return _Line1NameValue; }
            set
            {
                // Same null-tolerant, ordinal comparison as the number setters. Assigning the text
                // the object already holds, for example straight after a load, leaves a clean
                // object clean.
                _Changed = _Changed != true ? !string.Equals(value, _Line1NameValue) : _Changed;

                _Line1NameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line2NameEnabled
        {
            get { return _Line2NameEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line2NameEnabled) : _Changed;
                _Line2NameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Line2NameValue
        {
            get { return _Line2NameValue; }
            set
            {
                _Changed = _Changed != true ? !string.Equals(value, _Line2NameValue) : _Changed;

                _Line2NameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line1OptionsEnabled
        {
            get { return _Line1OptionsEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line1OptionsEnabled) : _Changed;
                _Line1OptionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Line1OptionsValue
        {
            get { return _Line1OptionsValue; }
            set
            {
                // Options values are plain ints with -1 as the default. This class has no mapping
                // from them to named options and performs no range check.
                _Changed = _Changed != true ? !value.Equals(_Line1OptionsValue) : _Changed;
                _Line1OptionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Line2OptionsEnabled
        {
            get { return _Line2OptionsEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line2OptionsEnabled) : _Changed;
                _Line2OptionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Line2OptionsValue
        {
            get { return _Line2OptionsValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_Line2OptionsValue) : _Changed;
                _Line2OptionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FaxPasscodeLengthEnabled
        {
            get { return _FaxPasscodeLengthEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxPasscodeLengthEnabled) : _Changed;
                _FaxPasscodeLengthEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FaxPasscodeLengthValue
        {
            get { return _FaxPasscodeLengthValue; }
            set
            {
                // The passcode length is an int like the other values. Nothing here checks it
                // against the secure-receive codeword or any other field.
                _Changed = _Changed != true ? !value.Equals(_FaxPasscodeLengthValue) : _Changed;
                _FaxPasscodeLengthValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FaxActivityReportEnabled
        {
            get { return _FaxActivityReportEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxActivityReportEnabled) : _Changed;
                _FaxActivityReportEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FaxActivityReportValue
        {
            get { return _FaxActivityReportValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxActivityReportValue) : _Changed;
                _FaxActivityReportValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BroadcastMultipollReportEnabled
        {
            get { return _BroadcastMultipollReportEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_BroadcastMultipollReportEnabled) : _Changed;
                _BroadcastMultipollReportEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int BroadcastMultipollReportValue
        {
            get { return _BroadcastMultipollReportValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_BroadcastMultipollReportValue) : _Changed;
                _BroadcastMultipollReportValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfirmationReportOptionEnabled
        {
            get { return _ConfirmationReportOptionEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_ConfirmationReportOptionEnabled) : _Changed;
                _ConfirmationReportOptionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ConfirmationReportOptionValue
        {
            get { return _ConfirmationReportOptionValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_ConfirmationReportOptionValue) : _Changed;
                _ConfirmationReportOptionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfirmationPrintImageOptionEnabled
        {
            get { return _ConfirmationPrintImageOptionEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_ConfirmationPrintImageOptionEnabled) : _Changed;
                _ConfirmationPrintImageOptionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ConfirmationPrintImageOptionValue
        {
            get { return _ConfirmationPrintImageOptionValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_ConfirmationPrintImageOptionValue) : _Changed;
                _ConfirmationPrintImageOptionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmbeddedFaxForwardingRuleEnabled
        {
            get { return _EmbeddedFaxForwardingRuleEnabled; }
            set
            {
                // Setting this Value does not touch the five forwarding rule ID slots. They change
                // only through their own setters or a load.
                _Changed = _Changed != true ? !value.Equals(_EmbeddedFaxForwardingRuleEnabled) : _Changed;
                _EmbeddedFaxForwardingRuleEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EmbeddedFaxForwardingRuleValue
        {
            get { return _EmbeddedFaxForwardingRuleValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_EmbeddedFaxForwardingRuleValue) : _Changed;
                _EmbeddedFaxForwardingRuleValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FaxForwardingRule1ID
        {
            get { return _FaxForwardingRule1ID; }
            set
            {
                // Each forwarding rule ID is independent. Setting one does not clear, shift or
                // reorder the others.
                _Changed = _Changed != true ? !value.Equals(_FaxForwardingRule1ID) : _Changed;
                _FaxForwardingRule1ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FaxForwardingRule2ID
        {
            get { return _FaxForwardingRule2ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxForwardingRule2ID) : _Changed;
                _FaxForwardingRule2ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FaxForwardingRule3ID
        {
            get { return _FaxForwardingRule3ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxForwardingRule3ID) : _Changed;
                _FaxForwardingRule3ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FaxForwardingRule4ID
        {
            get { return _FaxForwardingRule4ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxForwardingRule4ID) : _Changed;
                _FaxForwardingRule4ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FaxForwardingRule5ID
        {
            get { return _FaxForwardingRule5ID; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_FaxForwardingRule5ID) : _Changed;
                _FaxForwardingRule5ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AutomaticRedialAttemptsEnabled
        {
            get { return _AutomaticRedialAttemptsEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_AutomaticRedialAttemptsEnabled) : _Changed;
                _AutomaticRedialAttemptsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AutomaticRedialAttemptsValue
        {
            get { return _AutomaticRedialAttemptsValue; }
            set
            {
                // Redial attempts default to -1 and accept any int without a range check.
                _Changed = _Changed != true ? !value.Equals(_AutomaticRedialAttemptsValue) : _Changed;
                _AutomaticRedialAttemptsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BatchSendEnableEnabled
        {
            get { return _BatchSendEnableEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_BatchSendEnableEnabled) : _Changed;
                _BatchSendEnableEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool BatchSendEnableValue
        {
            get { return _BatchSendEnableValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_BatchSendEnableValue) : _Changed;
                _BatchSendEnableValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SendHeaderTextEnabled
        {
            get { return _SendHeaderTextEnabled; }
            set
            {
                // SendHeaderTextEnabled flags the header text. SendHeaderTextEnableEnabled, next,
                // flags the bool SendHeaderTextEnableValue. The two pairs write different columns,
                // so swapping them stores the flag against the wrong setting.
                _Changed = _Changed != true ? !value.Equals(_SendHeaderTextEnabled) : _Changed;
                _SendHeaderTextEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SendHeaderTextEnableEnabled
        {
            get { return _SendHeaderTextEnableEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_SendHeaderTextEnableEnabled) : _Changed;
                _SendHeaderTextEnableEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SendHeaderTextValue
        {
            get { return _SendHeaderTextValue; }
            set
            {
                // The header text is stored and later bound exactly as given. No trimming or
                // length check is applied in this class.
                _Changed = _Changed != true ? !value.Equals(_SendHeaderTextValue) : _Changed;
                _SendHeaderTextValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SendHeaderTextEnableValue
        {
            get { return _SendHeaderTextEnableValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_SendHeaderTextEnableValue) : _Changed;
                _SendHeaderTextEnableValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingFax_AutoAnswerDelayEnabled
        {
            get { return _IncomingFax_AutoAnswerDelayEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_IncomingFax_AutoAnswerDelayEnabled) : _Changed;
                _IncomingFax_AutoAnswerDelayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IncomingFax_AutoAnswerDelayValue
        {
            get { return _IncomingFax_AutoAnswerDelayValue; }
            set
            {
                // The column for this value is AutoAnswerDelayValue. With a default of 0, a NULL
                // column and a stored 0 load the same.
                _Changed = _Changed != true ? !value.Equals(_IncomingFax_AutoAnswerDelayValue) : _Changed;
                _IncomingFax_AutoAnswerDelayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SmallEnabled
        {
            get { return _SmallEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_SmallEnabled) : _Changed;
                _SmallEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SmallValue
        {
            get { return _SmallValue; }
            set
            {
                // Small, Long and Large values follow the int setter pattern. Their default is 0,
                // so assigning 0 to a fresh object is not a change.
                _Changed = _Changed != true ? !value.Equals(_SmallValue) : _Changed;
                _SmallValue = value;
            }
        }

        /// <summary>
        /// LongEnabled and LargeEnabled have no DataMember or XmlAttribute, unlike their Value
        /// partners. DataContractSerializer therefore omits them, and they reach other copies only
        /// through the database or LoadFromDB.
        /// </summary>
        public virtual bool LongEnabled
        {
            get { return _LongEnabled; }
            set
            {
                // LongEnabled is left out of DataContract serialization, but its setter still
                // raises _Changed, and SaveToDB writes it with the other columns.
                _Changed = _Changed != true ? !value.Equals(_LongEnabled) : _Changed;
                _LongEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LongValue
        {
            get { return _LongValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_LongValue) : _Changed;
                _LongValue = value;
            }
        }

        /// <summary>
        /// XmlSerializer serializes public read-write properties by default. LongEnabled and
        /// LargeEnabled carry no XmlAttribute, so under XmlSerializer they still appear, as child
        /// elements rather than attributes.
        /// </summary>
        public virtual bool LargeEnabled
        {
            get { return _LargeEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_LargeEnabled) : _Changed;
                _LargeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LargeValue
        {
            get { return _LargeValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_LargeValue) : _Changed;
                _LargeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingFax_PaperSettingsEnabled
        {
            get { return _IncomingFax_PaperSettingsEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_IncomingFax_PaperSettingsEnabled) : _Changed;
                _IncomingFax_PaperSettingsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual FaxPaperSettings IncomingFax_PaperSettingsValue
        {
            get { return _IncomingFax_PaperSettingsValue; }
            set
            {
                // Enum Equals compares the underlying numbers. The setter accepts any value of the
                // enum type, including a number cast to the enum that has no named member.
                _Changed = _Changed != true ? !value.Equals(_IncomingFax_PaperSettingsValue) : _Changed;
                _IncomingFax_PaperSettingsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingFax_PaperSizeEnabled
        {
            get { return _IncomingFax_PaperSizeEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_IncomingFax_PaperSizeEnabled) : _Changed;
                _IncomingFax_PaperSizeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual FaxPaperSize IncomingFax_PaperSizeValue
        {
            get { return _IncomingFax_PaperSizeValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_IncomingFax_PaperSizeValue) : _Changed;
                _IncomingFax_PaperSizeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingFax_PaperColorEnabled
        {
            get { return _paperColorEnabled; }
            set
            {
                // The property is IncomingFax_PaperColorEnabled, the field _paperColorEnabled, and
                // the column and parameter PaperColorEnabled. All three names must be kept in mind
                // when this setting is renamed.
                _Changed = _Changed != true ? !value.Equals(_paperColorEnabled) : _Changed;
                _paperColorEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual EmbeddedFaxPaperColor IncomingFax_PaperColorValue
        {
            get { return _paperColorValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_paperColorValue) : _Changed;
                _paperColorValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingFax_PaperTypeEnabled
        {
            get { return _paperTypeEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_paperTypeEnabled) : _Changed;
                _paperTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual EmbeddedFaxPaperType IncomingFax_PaperTypeValue
        {
            get { return _paperTypeValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_paperTypeValue) : _Changed;
                _paperTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingFax_FitToPaperEnabled
        {
            get { return _fitToPaperEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_fitToPaperEnabled) : _Changed;
                _fitToPaperEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual EmbeddedFaxFitToPaper IncomingFax_FitToPaperValue
        {
            get { return _fitToPaperValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_fitToPaperValue) : _Changed;
                _fitToPaperValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool StapleEnabled
        {
            get { return _stapleEnabled; }
            set
            {
                // Staple, hole punch and two-sided values start at 1, so a new object writes 1 for
                // each until a setter changes it.
                _Changed = _Changed != true ? !value.Equals(_stapleEnabled) : _Changed;
                _stapleEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int StapleValue
        {
            get { return _stapleValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_stapleValue) : _Changed;
                _stapleValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HolePunchEnabled
        {
            get { return _holePunchEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_holePunchEnabled) : _Changed;
                _holePunchEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int HolePunchValue
        {
            get { return _holePunchValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_holePunchValue) : _Changed;
                _holePunchValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TwoSidedEnabled
        {
            get { return _2sidedEnabled; }
            set
            {
                // Backed by _2sidedEnabled. The matching value property below is backed by
                // _2SidedValue.
                _Changed = _Changed != true ? !value.Equals(_2sidedEnabled) : _Changed;
                _2sidedEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TwoSidedValue
        {
            get { return _2SidedValue; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_2SidedValue) : _Changed;
                _2SidedValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SecureReceiveCodewordEnabled
        {
            get { return _secureReceiveCodewordEnabled; }
            set
            {
                // The codeword's Enabled flag is a DataMember even though the codeword itself is
                // not, so a serialized copy carries the flag without the ciphertext.
                _Changed = _Changed != true ? !value.Equals(_secureReceiveCodewordEnabled) : _Changed;
                _secureReceiveCodewordEnabled = value;
            }
        }

        /// <summary>
        /// This property has no DataMember attribute, so DataContractSerializer leaves the codeword
        /// out. It travels only through the database columns and direct field copies.
        /// </summary>
        public virtual string SecureReceiveCodeword
        {
            get { return _secureReceiveCodeword; }
            set
            {
                // Blank, whitespace-only and PwPlaceholder values are ignored entirely, so the
                // stored codeword and _Changed stay as they were. A form can echo the placeholder
                // back without wiping the saved value.
                if (!string.IsNullOrWhiteSpace(value) && value != PwPlaceholder)
                {
                    // The field holds only the encrypted form. The change test compares the new
                    // ciphertext with the stored ciphertext, and the getter returns ciphertext,
                    // not the text that was set.
                    string encycode = Common.Encrypt(value);
                    _Changed = _Changed != true ? !encycode.Equals(_secureReceiveCodeword) : _Changed;
                    _secureReceiveCodeword = encycode;
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SecureReceiveEnabled
        {
            get { return _secureReceiveEnabled; }
            set
            {
                // Secure-receive Enabled is a separate column from the codeword's Enabled flag.
                // Each is loaded and saved by its own line.
                _Changed = _Changed != true ? !value.Equals(_secureReceiveEnabled) : _Changed;
                _secureReceiveEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual SecureReceiveSettings SecureReceiveValue
        {
            get { return _secureReceiveValue; }
            set
            {
                // Bound to SQL as the enum object itself, so the provider chooses how to send it.
                _Changed = _Changed != true ? !value.Equals(_secureReceiveValue) : _Changed;
                _secureReceiveValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PermissionPolicyEnabled
        {
            get { return _permissionPolicyEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_permissionPolicyEnabled) : _Changed;
                _permissionPolicyEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual PermissionPolicy PermissionPolicyValue
        {
            get { return _permissionPolicyValue; }
            set
            {
                // Permission policy follows the enum setter pattern. Its default is
                // NoRestrictions, so assigning NoRestrictions to a fresh object is not a change.
                _Changed = _Changed != true ? !value.Equals(_permissionPolicyValue) : _Changed;
                _permissionPolicyValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncomingRingVolumeEnabled
        {
            get { return _IncomingRingVolumeEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_IncomingRingVolumeEnabled) : _Changed;
                _IncomingRingVolumeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IncomingRingVolumeValue
        {
            get { return _IncomingRingVolumeValue; }
            set
            {
                // Ring volumes accept any int. A fresh object holds -1 for each until a setter or
                // a load changes it.
                _Changed = _Changed != true ? !value.Equals(_IncomingRingVolumeValue) : _Changed;
                _IncomingRingVolumeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OutgoingRingVolumeEnabled
        {
            get { return _OutgoingRingVolumeEnabled; }
            set
            {
                _Changed = _Changed != true ? !value.Equals(_OutgoingRingVolumeEnabled) : _Changed;
                _OutgoingRingVolumeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OutgoingRingVolumeValue
        {
            get { return _OutgoingRingVolumeValue; }
            set
            {
                // Last property in the class. A new setting added after it also needs lines in
                // LoadFromDB, SetFromDataReader and SaveToDB.
                _Changed = _Changed != true ? !value.Equals(_OutgoingRingVolumeValue) : _Changed;
                _OutgoingRingVolumeValue = value;
            }
        }

        /// <summary>
        /// Fills this instance from the database. A positive PolicyID wins over _EmbeddedFaxID.
        /// Fields are copied directly, bypassing the setters, so loading never sets _Changed.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // Receives a new EmbeddedFaxBase from GetByIdentity, which never returns null. Only
            // its fields are used, and the object is dropped when the method returns.
            EmbeddedFaxBase theEmbeddedFax = null;
            // When no row matches, GetByIdentity returns a fresh object, and every field here
            // falls back to the class defaults with IsNew true. On the policy path the
            // EmbeddedFaxID then stays Guid.Empty; on the Guid path the requested ID is kept.
            if (PolicyID > 0)
                theEmbeddedFax = EmbeddedFaxBase.GetByIdentity(PolicyID);
            else
                theEmbeddedFax = EmbeddedFaxBase.GetByIdentity(_EmbeddedFaxID);

            // If a field is added to the class, it must also be added here, in SetFromDataReader
            // and in SaveToDB. Otherwise it is lost on load or save without any error.
            _IsNew = theEmbeddedFax.IsNew;
            // On the Guid path this is the requested ID again. On the policy path this is where
            // the record's key first reaches this instance.
            _EmbeddedFaxID = theEmbeddedFax.EmbeddedFaxID;
            // The first group is copied through properties and the rest through fields. The source
            // is always a plain EmbeddedFaxBase built by GetByIdentity, so the getters are the
            // ones in this class, and both styles give the same values.
            _ForwardingOnReceiveEnabled = theEmbeddedFax.ForwardingOnReceiveEnabled;
            _ForwardingOnReceiveValue = theEmbeddedFax.ForwardingOnReceiveValue;
            _Line1RuleEnabled = theEmbeddedFax.Line1RuleEnabled;
            _Line1RuleValue = theEmbeddedFax.Line1RuleValue;
            _Line2RuleEnabled = theEmbeddedFax.Line2RuleEnabled;
            _Line2RuleValue = theEmbeddedFax.Line2RuleValue;
            _NumberOfRules = theEmbeddedFax.NumberOfRules;
            _Rule1ID = theEmbeddedFax.Rule1ID;
            _Rule2ID = theEmbeddedFax.Rule2ID;
            _Rule3ID = theEmbeddedFax.Rule3ID;
            _Rule4ID = theEmbeddedFax.Rule4ID;
            _Rule5ID = theEmbeddedFax.Rule5ID;
            // Reading the other instance's protected fields is allowed because it is the same
            // class.
            _CountryCodeEnabled = theEmbeddedFax._CountryCodeEnabled;
            _CountryCodeValue = theEmbeddedFax._CountryCodeValue;
            _Line1NumberEnabled = theEmbeddedFax._Line1NumberEnabled;
            _Line1NumberValue = theEmbeddedFax._Line1NumberValue;
            _Line2NumberEnabled = theEmbeddedFax._Line2NumberEnabled;
            _Line2NumberValue = theEmbeddedFax._Line2NumberValue;
            _Line1NameEnabled = theEmbeddedFax._Line1NameEnabled;
            _Line1NameValue = theEmbeddedFax._Line1NameValue;
            _Line2NameEnabled = theEmbeddedFax._Line2NameEnabled;
            _Line2NameValue = theEmbeddedFax._Line2NameValue;
            _Line1OptionsEnabled = theEmbeddedFax._Line1OptionsEnabled;
            _Line1OptionsValue = theEmbeddedFax._Line1OptionsValue;
            _Line2OptionsEnabled = theEmbeddedFax._Line2OptionsEnabled;
            _Line2OptionsValue = theEmbeddedFax._Line2OptionsValue;
            _FaxPasscodeLengthEnabled = theEmbeddedFax._FaxPasscodeLengthEnabled;
            _FaxPasscodeLengthValue = theEmbeddedFax._FaxPasscodeLengthValue;
            _FaxActivityReportEnabled = theEmbeddedFax._FaxActivityReportEnabled;
            _FaxActivityReportValue = theEmbeddedFax._FaxActivityReportValue;
            _BroadcastMultipollReportEnabled = theEmbeddedFax._BroadcastMultipollReportEnabled;
            _BroadcastMultipollReportValue = theEmbeddedFax._BroadcastMultipollReportValue;
            _ConfirmationReportOptionEnabled = theEmbeddedFax._ConfirmationReportOptionEnabled;
            _ConfirmationReportOptionValue = theEmbeddedFax._ConfirmationReportOptionValue;
            _ConfirmationPrintImageOptionEnabled = theEmbeddedFax._ConfirmationPrintImageOptionEnabled;
            _ConfirmationPrintImageOptionValue = theEmbeddedFax._ConfirmationPrintImageOptionValue;
            _EmbeddedFaxForwardingRuleEnabled = theEmbeddedFax._EmbeddedFaxForwardingRuleEnabled;
            _EmbeddedFaxForwardingRuleValue = theEmbeddedFax._EmbeddedFaxForwardingRuleValue;
            _FaxForwardingRule1ID = theEmbeddedFax._FaxForwardingRule1ID;
            _FaxForwardingRule2ID = theEmbeddedFax._FaxForwardingRule2ID;
            _FaxForwardingRule3ID = theEmbeddedFax._FaxForwardingRule3ID;
            _FaxForwardingRule4ID = theEmbeddedFax._FaxForwardingRule4ID;
            _FaxForwardingRule5ID = theEmbeddedFax._FaxForwardingRule5ID;
            _AutomaticRedialAttemptsEnabled = theEmbeddedFax._AutomaticRedialAttemptsEnabled;
            _AutomaticRedialAttemptsValue = theEmbeddedFax._AutomaticRedialAttemptsValue;
            _BatchSendEnableEnabled = theEmbeddedFax._BatchSendEnableEnabled;
            _BatchSendEnableValue = theEmbeddedFax._BatchSendEnableValue;
            _SendHeaderTextEnabled = theEmbeddedFax._SendHeaderTextEnabled;
            _SendHeaderTextValue = theEmbeddedFax._SendHeaderTextValue;
            _SendHeaderTextEnableEnabled = theEmbeddedFax._SendHeaderTextEnableEnabled;
            _SendHeaderTextEnableValue = theEmbeddedFax._SendHeaderTextEnableValue;
            _IncomingFax_AutoAnswerDelayEnabled = theEmbeddedFax._IncomingFax_AutoAnswerDelayEnabled;
            _IncomingFax_AutoAnswerDelayValue = theEmbeddedFax._IncomingFax_AutoAnswerDelayValue;
            _SmallEnabled = theEmbeddedFax._SmallEnabled;
            _SmallValue = theEmbeddedFax._SmallValue;
            // LongEnabled and LargeEnabled are copied here like every other field, even though
            // they are not DataMembers.
            _LongEnabled = theEmbeddedFax._LongEnabled;
            _LongValue = theEmbeddedFax._LongValue;
            _LargeEnabled = theEmbeddedFax._LargeEnabled;
            _LargeValue = theEmbeddedFax._LargeValue;
            _IncomingFax_PaperSettingsEnabled = theEmbeddedFax._IncomingFax_PaperSettingsEnabled;
            _IncomingFax_PaperSettingsValue = theEmbeddedFax._IncomingFax_PaperSettingsValue;
            _IncomingFax_PaperSizeEnabled = theEmbeddedFax._IncomingFax_PaperSizeEnabled;
            _IncomingFax_PaperSizeValue = theEmbeddedFax._IncomingFax_PaperSizeValue;
            _paperColorEnabled = theEmbeddedFax._paperColorEnabled;
            _paperColorValue = theEmbeddedFax._paperColorValue;
            _paperTypeEnabled = theEmbeddedFax._paperTypeEnabled;
            _paperTypeValue = theEmbeddedFax._paperTypeValue;
            _fitToPaperEnabled = theEmbeddedFax._fitToPaperEnabled;
            _fitToPaperValue = theEmbeddedFax._fitToPaperValue;
            // If the row had NULL here, the copied value is the declared default of 1, not -1.
            _stapleEnabled = theEmbeddedFax._stapleEnabled;
            _stapleValue = theEmbeddedFax._stapleValue;
            _holePunchEnabled = theEmbeddedFax._holePunchEnabled;
            _holePunchValue = theEmbeddedFax._holePunchValue;
            _2sidedEnabled = theEmbeddedFax._2sidedEnabled;
            _2SidedValue = theEmbeddedFax._2SidedValue;
            _secureReceiveEnabled = theEmbeddedFax._secureReceiveEnabled;
            _secureReceiveValue = theEmbeddedFax._secureReceiveValue;
            _secureReceiveCodewordEnabled = theEmbeddedFax._secureReceiveCodewordEnabled;
            // Copied field to field, so the ciphertext arrives unchanged. The
            // SecureReceiveCodeword setter would encrypt it again and would ignore blank values.
            _secureReceiveCodeword = theEmbeddedFax._secureReceiveCodeword;
            _permissionPolicyEnabled = theEmbeddedFax._permissionPolicyEnabled;
            _permissionPolicyValue = theEmbeddedFax._permissionPolicyValue;
            _IncomingRingVolumeEnabled = theEmbeddedFax._IncomingRingVolumeEnabled;
            _IncomingRingVolumeValue = theEmbeddedFax._IncomingRingVolumeValue;
            _OutgoingRingVolumeEnabled = theEmbeddedFax._OutgoingRingVolumeEnabled;
            // _Changed and PolicyID are not copied. A subclass that adds fields and overrides this
            // method has to copy those fields itself.
            _OutgoingRingVolumeValue = theEmbeddedFax._OutgoingRingVolumeValue;
        }

        /// <summary>
        /// Builds a new instance from the current reader row. A DBNull column leaves the field at
        /// its declared default, for example -1 for most int values, "" for strings and Auto for
        /// the paper enums. The cast types must match the column types exactly, or the cast throws
        /// InvalidCastException.
        /// </summary>
        protected internal static EmbeddedFaxBase SetFromDataReader(System.Data.IDataReader dr)
        {
            // Built with the parameterless constructor, so a NULL column keeps the declared
            // default. The result starts with IsNew true, and the caller decides IsNew.
            EmbeddedFaxBase theEmbeddedFax = new EmbeddedFaxBase();
            // Each line reads its column twice, once for the DBNull test and once for the cast.
            // Every named column must be present in the result set, because asking a data reader
            // for a column it lacks throws.
            if (dr["EmbeddedFaxID"] != System.DBNull.Value) theEmbeddedFax._EmbeddedFaxID = (System.Guid)dr["EmbeddedFaxID"];
            if (dr["ForwardingOnReceiveEnabled"] != System.DBNull.Value) theEmbeddedFax._ForwardingOnReceiveEnabled = (bool)dr["ForwardingOnReceiveEnabled"];
            if (dr["ForwardingOnReceiveValue"] != System.DBNull.Value) theEmbeddedFax._ForwardingOnReceiveValue = (bool)dr["ForwardingOnReceiveValue"];
            if (dr["Line1RuleEnabled"] != System.DBNull.Value) theEmbeddedFax._Line1RuleEnabled = (bool)dr["Line1RuleEnabled"];
            if (dr["Line1RuleValue"] != System.DBNull.Value) theEmbeddedFax._Line1RuleValue = (int)dr["Line1RuleValue"];
            if (dr["Line2RuleEnabled"] != System.DBNull.Value) theEmbeddedFax._Line2RuleEnabled = (bool)dr["Line2RuleEnabled"];
            if (dr["Line2RuleValue"] != System.DBNull.Value) theEmbeddedFax._Line2RuleValue = (int)dr["Line2RuleValue"];
            // A NULL NumberOfRules keeps -1. Nothing here checks it against the Rule ID columns
            // that follow.
            if (dr["NumberOfRules"] != System.DBNull.Value) theEmbeddedFax._NumberOfRules = (int)dr["NumberOfRules"];
            if (dr["Rule1ID"] != System.DBNull.Value) theEmbeddedFax._Rule1ID = (System.Guid)dr["Rule1ID"];
            if (dr["Rule2ID"] != System.DBNull.Value) theEmbeddedFax._Rule2ID = (System.Guid)dr["Rule2ID"];
            if (dr["Rule3ID"] != System.DBNull.Value) theEmbeddedFax._Rule3ID = (System.Guid)dr["Rule3ID"];
            if (dr["Rule4ID"] != System.DBNull.Value) theEmbeddedFax._Rule4ID = (System.Guid)dr["Rule4ID"];
            if (dr["Rule5ID"] != System.DBNull.Value) theEmbeddedFax._Rule5ID = (System.Guid)dr["Rule5ID"];
            if (dr["CountryCodeEnabled"] != System.DBNull.Value) theEmbeddedFax._CountryCodeEnabled = (bool)dr["CountryCodeEnabled"];
            if (dr["CountryCodeValue"] != System.DBNull.Value) theEmbeddedFax._CountryCodeValue = (int)dr["CountryCodeValue"];
            if (dr["Line1NumberEnabled"] != System.DBNull.Value) theEmbeddedFax._Line1NumberEnabled = (bool)dr["Line1NumberEnabled"];
            if (dr["Line1NumberValue"] != System.DBNull.Value) theEmbeddedFax._Line1NumberValue = (string)dr["Line1NumberValue"];
            if (dr["Line2NumberEnabled"] != System.DBNull.Value) theEmbeddedFax._Line2NumberEnabled = (bool)dr["Line2NumberEnabled"];
            if (dr["Line2NumberValue"] != System.DBNull.Value) theEmbeddedFax._Line2NumberValue = (string)dr["Line2NumberValue"];
            if (dr["Line1NameEnabled"] != System.DBNull.Value) theEmbeddedFax._Line1NameEnabled = (bool)dr["Line1NameEnabled"];
            if (dr["Line1NameValue"] != System.DBNull.Value) theEmbeddedFax._Line1NameValue = (string)dr["Line1NameValue"];
            if (dr["Line2NameEnabled"] != System.DBNull.Value) theEmbeddedFax._Line2NameEnabled = (bool)dr["Line2NameEnabled"];
            if (dr["Line2NameValue"] != System.DBNull.Value) theEmbeddedFax._Line2NameValue = (string)dr["Line2NameValue"];
            if (dr["Line1OptionsEnabled"] != System.DBNull.Value) theEmbeddedFax._Line1OptionsEnabled = (bool)dr["Line1OptionsEnabled"];
            if (dr["Line1OptionsValue"] != System.DBNull.Value) theEmbeddedFax._Line1OptionsValue = (int)dr["Line1OptionsValue"];
            if (dr["Line2OptionsEnabled"] != System.DBNull.Value) theEmbeddedFax._Line2OptionsEnabled = (bool)dr["Line2OptionsEnabled"];
            if (dr["Line2OptionsValue"] != System.DBNull.Value) theEmbeddedFax._Line2OptionsValue = (int)dr["Line2OptionsValue"];
            if (dr["FaxPasscodeLengthEnabled"] != System.DBNull.Value) theEmbeddedFax._FaxPasscodeLengthEnabled = (bool)dr["FaxPasscodeLengthEnabled"];
            if (dr["FaxPasscodeLengthValue"] != System.DBNull.Value) theEmbeddedFax._FaxPasscodeLengthValue = (int)dr["FaxPasscodeLengthValue"];
            if (dr["FaxActivityReportEnabled"] != System.DBNull.Value) theEmbeddedFax._FaxActivityReportEnabled = (bool)dr["FaxActivityReportEnabled"];
            if (dr["FaxActivityReportValue"] != System.DBNull.Value) theEmbeddedFax._FaxActivityReportValue = (int)dr["FaxActivityReportValue"];
            if (dr["BroadcastMultipollReportEnabled"] != System.DBNull.Value) theEmbeddedFax._BroadcastMultipollReportEnabled = (bool)dr["BroadcastMultipollReportEnabled"];
            if (dr["BroadcastMultipollReportValue"] != System.DBNull.Value) theEmbeddedFax._BroadcastMultipollReportValue = (int)dr["BroadcastMultipollReportValue"];
            if (dr["ConfirmationReportOptionEnabled"] != System.DBNull.Value) theEmbeddedFax._ConfirmationReportOptionEnabled = (bool)dr["ConfirmationReportOptionEnabled"];
            if (dr["ConfirmationReportOptionValue"] != System.DBNull.Value) theEmbeddedFax._ConfirmationReportOptionValue = (int)dr["ConfirmationReportOptionValue"];
            if (dr["ConfirmationPrintImageOptionEnabled"] != System.DBNull.Value) theEmbeddedFax._ConfirmationPrintImageOptionEnabled = (bool)dr["ConfirmationPrintImageOptionEnabled"];
            if (dr["ConfirmationPrintImageOptionValue"] != System.DBNull.Value) theEmbeddedFax._ConfirmationPrintImageOptionValue = (int)dr["ConfirmationPrintImageOptionValue"];
            if (dr["EmbeddedFaxForwardingRuleEnabled"] != System.DBNull.Value) theEmbeddedFax._EmbeddedFaxForwardingRuleEnabled = (bool)dr["EmbeddedFaxForwardingRuleEnabled"];
            if (dr["EmbeddedFaxForwardingRuleValue"] != System.DBNull.Value) theEmbeddedFax._EmbeddedFaxForwardingRuleValue = (int)dr["EmbeddedFaxForwardingRuleValue"];
            // Forwarding rule IDs load in slot order 1 to 5. A NULL in one slot leaves that slot
            // at the default Guid and does not affect the others.
            if (dr["FaxForwardingRule1ID"] != System.DBNull.Value) theEmbeddedFax._FaxForwardingRule1ID = (System.Guid)dr["FaxForwardingRule1ID"];
            if (dr["FaxForwardingRule2ID"] != System.DBNull.Value) theEmbeddedFax._FaxForwardingRule2ID = (System.Guid)dr["FaxForwardingRule2ID"];
            if (dr["FaxForwardingRule3ID"] != System.DBNull.Value) theEmbeddedFax._FaxForwardingRule3ID = (System.Guid)dr["FaxForwardingRule3ID"];
            if (dr["FaxForwardingRule4ID"] != System.DBNull.Value) theEmbeddedFax._FaxForwardingRule4ID = (System.Guid)dr["FaxForwardingRule4ID"];
            if (dr["FaxForwardingRule5ID"] != System.DBNull.Value) theEmbeddedFax._FaxForwardingRule5ID = (System.Guid)dr["FaxForwardingRule5ID"];
            if (dr["AutomaticRedialAttemptsEnabled"] != System.DBNull.Value) theEmbeddedFax._AutomaticRedialAttemptsEnabled = (bool)dr["AutomaticRedialAttemptsEnabled"];
            if (dr["AutomaticRedialAttemptsValue"] != System.DBNull.Value) theEmbeddedFax._AutomaticRedialAttemptsValue = (int)dr["AutomaticRedialAttemptsValue"];
            if (dr["BatchSendEnableEnabled"] != System.DBNull.Value) theEmbeddedFax._BatchSendEnableEnabled = (bool)dr["BatchSendEnableEnabled"];
            if (dr["BatchSendEnableValue"] != System.DBNull.Value) theEmbeddedFax._BatchSendEnableValue = (bool)dr["BatchSendEnableValue"];
            if (dr["SendHeaderTextEnabled"] != System.DBNull.Value) theEmbeddedFax._SendHeaderTextEnabled = (bool)dr["SendHeaderTextEnabled"];
            if (dr["SendHeaderTextValue"] != System.DBNull.Value) theEmbeddedFax._SendHeaderTextValue = (string)dr["SendHeaderTextValue"];
            if (dr["SendHeaderTextEnableEnabled"] != System.DBNull.Value) theEmbeddedFax._SendHeaderTextEnableEnabled = (bool)dr["SendHeaderTextEnableEnabled"];
            if (dr["SendHeaderTextEnableValue"] != System.DBNull.Value) theEmbeddedFax._SendHeaderTextEnableValue = (bool)dr["SendHeaderTextEnableValue"];
            // Here and for the paper, secure-receive and ring columns, the database names differ
            // from the property names. For example, the AutoAnswerDelay columns feed the
            // IncomingFax_AutoAnswerDelay fields, and the SecureReceivePassword columns feed the
            // codeword fields.
            if (dr["AutoAnswerDelayEnabled"] != System.DBNull.Value) theEmbeddedFax._IncomingFax_AutoAnswerDelayEnabled = (bool)dr["AutoAnswerDelayEnabled"];
            if (dr["AutoAnswerDelayValue"] != System.DBNull.Value) theEmbeddedFax._IncomingFax_AutoAnswerDelayValue = (int)dr["AutoAnswerDelayValue"];
            if (dr["SmallEnabled"] != System.DBNull.Value) theEmbeddedFax._SmallEnabled = (bool)dr["SmallEnabled"];
            if (dr["SmallValue"] != System.DBNull.Value) theEmbeddedFax._SmallValue = (int)dr["SmallValue"];
            // LongEnabled and LargeEnabled are read from their own columns here, like every other
            // setting.
            if (dr["LongEnabled"] != System.DBNull.Value) theEmbeddedFax._LongEnabled = (bool)dr["LongEnabled"];
            if (dr["LongValue"] != System.DBNull.Value) theEmbeddedFax._LongValue = (int)dr["LongValue"];
            if (dr["LargeEnabled"] != System.DBNull.Value) theEmbeddedFax._LargeEnabled = (bool)dr["LargeEnabled"];
            if (dr["LargeValue"] != System.DBNull.Value) theEmbeddedFax._LargeValue = (int)dr["LargeValue"];
            if (dr["PaperSettingsEnabled"] != System.DBNull.Value) theEmbeddedFax._IncomingFax_PaperSettingsEnabled = (bool)dr["PaperSettingsEnabled"];
            // An unboxing cast to an enum works only when the boxed value has the enum's
            // underlying type. A column that returns another integer width would throw here.
            if (dr["PaperSettingsValue"] != System.DBNull.Value) theEmbeddedFax._IncomingFax_PaperSettingsValue = (FaxPaperSettings)dr["PaperSettingsValue"];
            if (dr["PaperSizeEnabled"] != System.DBNull.Value) theEmbeddedFax._IncomingFax_PaperSizeEnabled = (bool)dr["PaperSizeEnabled"];
            if (dr["PaperSizeValue"] != System.DBNull.Value) theEmbeddedFax._IncomingFax_PaperSizeValue = (FaxPaperSize)dr["PaperSizeValue"];
            
            if (dr["PaperColorEnabled"] != System.DBNull.Value) theEmbeddedFax._paperColorEnabled = (bool)dr["PaperColorEnabled"];
            // SaveToDB writes this value as an int, so reading it back through this unboxing cast
            // works only when the enum's underlying type is int.
            if (dr["PaperColorValue"] != System.DBNull.Value) theEmbeddedFax._paperColorValue = (EmbeddedFaxPaperColor)dr["PaperColorValue"];
            if (dr["PaperTypeEnabled"] != System.DBNull.Value) theEmbeddedFax._paperTypeEnabled = (bool)dr["PaperTypeEnabled"];
            if (dr["PaperTypeValue"] != System.DBNull.Value) theEmbeddedFax._paperTypeValue = (EmbeddedFaxPaperType)dr["PaperTypeValue"];
            if (dr["FitToPaperEnabled"] != System.DBNull.Value) theEmbeddedFax._fitToPaperEnabled = (bool)dr["FitToPaperEnabled"];
            if (dr["FitToPaperValue"] != System.DBNull.Value) theEmbeddedFax._fitToPaperValue = (EmbeddedFaxFitToPaper)dr["FitToPaperValue"];
            if (dr["StapleEnabled"] != System.DBNull.Value) theEmbeddedFax._stapleEnabled = (bool)dr["StapleEnabled"];
            if (dr["StapleValue"] != System.DBNull.Value) theEmbeddedFax._stapleValue = (int)dr["StapleValue"];
            if (dr["HolePunchEnabled"] != System.DBNull.Value) theEmbeddedFax._holePunchEnabled = (bool)dr["HolePunchEnabled"];
            if (dr["HolePunchValue"] != System.DBNull.Value) theEmbeddedFax._holePunchValue = (int)dr["HolePunchValue"];
            if (dr["TwoSidedEnabled"] != System.DBNull.Value) theEmbeddedFax._2sidedEnabled = (bool)dr["TwoSidedEnabled"];
            if (dr["TwoSidedValue"] != System.DBNull.Value) theEmbeddedFax._2SidedValue = (int)dr["TwoSidedValue"];
            // The password-enabled column feeds the codeword's Enabled flag. It is a different
            // column from SecureReceiveEnabled below.
            if (dr["SecureReceivePasswordEnabled"] != System.DBNull.Value) theEmbeddedFax._secureReceiveCodewordEnabled = (bool)dr["SecureReceivePasswordEnabled"];
            // The column holds the same encrypted text that the SecureReceiveCodeword setter
            // produced. It is assigned to the field directly so it is not encrypted a second time.
            if (dr["SecureReceivePassword"] != System.DBNull.Value) theEmbeddedFax._secureReceiveCodeword = (string)dr["SecureReceivePassword"];
            if (dr["SecureReceiveEnabled"] != System.DBNull.Value) theEmbeddedFax._secureReceiveEnabled = (bool)dr["SecureReceiveEnabled"];
            // SecureReceiveSettings and PermissionPolicy are bound as enum objects on write. On
            // read, the same unboxing rule applies: the column value must arrive as the enum's
            // underlying type.
            if (dr["SecureReceiveValue"] != System.DBNull.Value) theEmbeddedFax._secureReceiveValue = (SecureReceiveSettings)dr["SecureReceiveValue"];
            if (dr["PermissionPolicyEnabled"] != System.DBNull.Value) theEmbeddedFax._permissionPolicyEnabled = (bool)dr["PermissionPolicyEnabled"];
            if (dr["PermissionPolicyValue"] != System.DBNull.Value) theEmbeddedFax._permissionPolicyValue = (PermissionPolicy)dr["PermissionPolicyValue"];
            if (dr["IncomingRingVolumeEnabled"] != System.DBNull.Value) theEmbeddedFax._IncomingRingVolumeEnabled = (bool)dr["IncomingRingVolumeEnabled"];
            if (dr["IncomingRingVolumeValue"] != System.DBNull.Value) theEmbeddedFax._IncomingRingVolumeValue = (int)dr["IncomingRingVolumeValue"];
            if (dr["OutgoingRingVolumeEnabled"] != System.DBNull.Value) theEmbeddedFax._OutgoingRingVolumeEnabled = (bool)dr["OutgoingRingVolumeEnabled"];
            if (dr["OutgoingRingVolumeValue"] != System.DBNull.Value) theEmbeddedFax._OutgoingRingVolumeValue = (int)dr["OutgoingRingVolumeValue"];
            // Returned with _Changed false, because every assignment above went to a field. IsNew
            // is still true here, and both GetByIdentity overloads set it to false after this
            // call.
            return theEmbeddedFax;
        }

        /// <summary>
        /// Writes only when some setter has recorded a difference. Objects filled by LoadFromDB or
        /// SetFromDataReader start with _Changed false, so saving them untouched does nothing.
        /// IsPrinter picks the target: the device when set, otherwise the database row.
        /// </summary>
        public virtual void Save()
        {
            // Example: an object loaded from the table and left alone skips both branches. Setting
            // Line1RuleValue from -1 to 2 makes this test pass, and the whole record is written,
            // not just that column.
            if (_Changed)
            {
                // IsPrinter belongs to the base type. When it is true the database row is not
                // written at all, and this class's SaveToDevice is empty.
                if (IsPrinter) SaveToDevice();
                else SaveToDB(this);
            }
        }

        /// <summary>
        /// Upserts one row keyed by EmbeddedFaxID. The SQL Server Compact provider does not run
        /// IF/BEGIN batches, so for it the existence check is a separate query and the matching
        /// statement is chosen in code. Other providers get a single batch that decides on the
        /// server.
        /// </summary>
        protected internal static void SaveToDB(EmbeddedFaxBase embeddedfaxbase)
        {
            // The factory and connection string are fetched on every call, and each statement
            // opens its own connection.
            DbProviderFactory dbFactory = CWWLib.Common.GetFactoryProvider();
            String connectionString = CWWLib.Common.getDSN();

            // Only the Compact path fills this. For other providers it stays false and is never
            // read, because the server-side batch makes the choice.
            bool exists = false;
            //database is SqlCe, manually check the record
            if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (System.Data.IDbConnection cn = dbFactory.CreateConnection())
                {
                    cn.ConnectionString = connectionString;
                    using (System.Data.IDbCommand cm = cn.CreateCommand())
                    {
                        /* Check to see if the existing embeddedfax is already in DB */
                        cm.CommandText = "select COUNT([EmbeddedFaxID]) As CNT from [NewCSScanServiceEmbeddedFax] where [EmbeddedFaxID] = @EmbeddedFaxID";
                        // Plain text command with a named parameter, so the ID is never pasted
                        // into the SQL.
                        cm.CommandType = System.Data.CommandType.Text;

                        var paraID111 = cm.CreateParameter();
                        paraID111.ParameterName = "@EmbeddedFaxID";
                        paraID111.Value = embeddedfaxbase.EmbeddedFaxID;
                        cm.Parameters.Add(paraID111);

                        // The command was created from cn, so cm.Connection is cn. The using
                        // blocks dispose the reader, command and connection even if the query
                        // throws.
                        cm.Connection.Open();
                        using (System.Data.IDataReader rd = cm.ExecuteReader())
                        {
                            // Any count above zero selects UPDATE. A Guid that matches no row
                            // selects INSERT.
                            while (rd.Read())
                            {
                                // COUNT returns a single row, so the loop body runs once.
                                // Convert.ToInt32 accepts whatever integer type the provider boxes
                                // the count in. Example: CNT 1 sets exists and the UPDATE is
                                // chosen; CNT 0 leaves it false and the INSERT is chosen.
                                if (Convert.ToInt32(rd["CNT"]) > 0) exists = true;
                            }
                        }
                        // This ends the count query's connection before the write opens a new one
                        // further down.
                        cm.Connection.Close();
                    }
                }
            }

            // Both statement texts are built on every call. cmdText then receives one of them on
            // the Compact path, or both inside the IF batch otherwise.
            StringBuilder sqlCmdInsert = new StringBuilder();
            StringBuilder sqlCmdUpdate = new StringBuilder();
            StringBuilder cmdText = new StringBuilder();
            // The INSERT column list and the values list below must stay in the same order and
            // have the same length. The last item of each has no trailing comma.
            sqlCmdInsert.AppendLine("INSERT INTO [NewCSScanServiceEmbeddedFax] (");
            
            // The key is the first column in the INSERT list and the first SET item in the UPDATE.
            sqlCmdInsert.AppendLine("[EmbeddedFaxID],");
            
            sqlCmdInsert.AppendLine("[ForwardingOnReceiveEnabled],");
            sqlCmdInsert.AppendLine("[ForwardingOnReceiveValue],");
            
            sqlCmdInsert.AppendLine("[Line1RuleEnabled],");
            sqlCmdInsert.AppendLine("[Line1RuleValue],");
            
            sqlCmdInsert.AppendLine("[Line2RuleEnabled],");
            sqlCmdInsert.AppendLine("[Line2RuleValue],");
            
            sqlCmdInsert.AppendLine("[NumberOfRules],");
            
            sqlCmdInsert.AppendLine("[Rule1ID],");
            sqlCmdInsert.AppendLine("[Rule2ID],");
            sqlCmdInsert.AppendLine("[Rule3ID],");
            sqlCmdInsert.AppendLine("[Rule4ID],");
            sqlCmdInsert.AppendLine("[Rule5ID],");
            
            sqlCmdInsert.AppendLine("[CountryCodeEnabled],");
            sqlCmdInsert.AppendLine("[CountryCodeValue],");
            
            sqlCmdInsert.AppendLine("[Line1NumberEnabled],");
            sqlCmdInsert.AppendLine("[Line1NumberValue],");
            
            sqlCmdInsert.AppendLine("[Line2NumberEnabled],");
            sqlCmdInsert.AppendLine("[Line2NumberValue],");
            
            sqlCmdInsert.AppendLine("[Line1NameEnabled],");
            sqlCmdInsert.AppendLine("[Line1NameValue],");
            
            sqlCmdInsert.AppendLine("[Line2NameEnabled],");
            sqlCmdInsert.AppendLine("[Line2NameValue],");
            
            sqlCmdInsert.AppendLine("[Line1OptionsEnabled],");
            sqlCmdInsert.AppendLine("[Line1OptionsValue],");
            
            sqlCmdInsert.AppendLine("[Line2OptionsEnabled],");
            sqlCmdInsert.AppendLine("[Line2OptionsValue],");
            
            sqlCmdInsert.AppendLine("[FaxPasscodeLengthEnabled],");
            sqlCmdInsert.AppendLine("[FaxPasscodeLengthValue],");
            
            sqlCmdInsert.AppendLine("[FaxActivityReportEnabled],");
            sqlCmdInsert.AppendLine("[FaxActivityReportValue],");
            
            sqlCmdInsert.AppendLine("[BroadcastMultipollReportEnabled],");
            sqlCmdInsert.AppendLine("[BroadcastMultipollReportValue],");
            
            sqlCmdInsert.AppendLine("[ConfirmationReportOptionEnabled],");
            sqlCmdInsert.AppendLine("[ConfirmationReportOptionValue],");
            
            sqlCmdInsert.AppendLine("[ConfirmationPrintImageOptionEnabled],");
            sqlCmdInsert.AppendLine("[ConfirmationPrintImageOptionValue],");
            
            sqlCmdInsert.AppendLine("[EmbeddedFaxForwardingRuleEnabled],");
            sqlCmdInsert.AppendLine("[EmbeddedFaxForwardingRuleValue],");
            sqlCmdInsert.AppendLine("[FaxForwardingRule1ID],");
            sqlCmdInsert.AppendLine("[FaxForwardingRule2ID],");
            sqlCmdInsert.AppendLine("[FaxForwardingRule3ID],");
            sqlCmdInsert.AppendLine("[FaxForwardingRule4ID],");
            sqlCmdInsert.AppendLine("[FaxForwardingRule5ID],");
            
            sqlCmdInsert.AppendLine("[AutomaticRedialAttemptsEnabled],");
            sqlCmdInsert.AppendLine("[AutomaticRedialAttemptsValue],");
            
            sqlCmdInsert.AppendLine("[BatchSendEnableEnabled],");
            sqlCmdInsert.AppendLine("[BatchSendEnableValue],");
            
            // These two column groups are listed in a different order from the property
            // declarations. That is harmless, since each value is bound by parameter name.
            sqlCmdInsert.AppendLine("[SendHeaderTextEnableEnabled],");
            sqlCmdInsert.AppendLine("[SendHeaderTextEnableValue],");
            
            sqlCmdInsert.AppendLine("[SendHeaderTextEnabled],");
            sqlCmdInsert.AppendLine("[SendHeaderTextValue],");
            
            sqlCmdInsert.AppendLine("[AutoAnswerDelayEnabled],");
            sqlCmdInsert.AppendLine("[AutoAnswerDelayValue],");
            
            sqlCmdInsert.AppendLine("[SmallEnabled],");
            sqlCmdInsert.AppendLine("[SmallValue],");
            
            sqlCmdInsert.AppendLine("[LongEnabled],");
            sqlCmdInsert.AppendLine("[LongValue],");
            
            sqlCmdInsert.AppendLine("[LargeEnabled],");
            sqlCmdInsert.AppendLine("[LargeValue],");
            
            sqlCmdInsert.AppendLine("[PaperSettingsEnabled],");
            sqlCmdInsert.AppendLine("[PaperSettingsValue],");
            
            sqlCmdInsert.AppendLine("[PaperSizeEnabled],");
            sqlCmdInsert.AppendLine("[PaperSizeValue],");
            
            sqlCmdInsert.AppendLine("[PaperColorEnabled],");
            sqlCmdInsert.AppendLine("[PaperColorValue],");
            
            sqlCmdInsert.AppendLine("[PaperTypeEnabled],");
            sqlCmdInsert.AppendLine("[PaperTypeValue],");
            
            sqlCmdInsert.AppendLine("[FitToPaperEnabled],");
            sqlCmdInsert.AppendLine("[FitToPaperValue],");
            
            sqlCmdInsert.AppendLine("[StapleEnabled],");
            sqlCmdInsert.AppendLine("[StapleValue],");
            
            sqlCmdInsert.AppendLine("[HolePunchEnabled],");
            sqlCmdInsert.AppendLine("[HolePunchValue],");
            
            sqlCmdInsert.AppendLine("[TwoSidedEnabled],");
            sqlCmdInsert.AppendLine("[TwoSidedValue],");
            
            sqlCmdInsert.AppendLine("[SecureReceiveEnabled],");
            sqlCmdInsert.AppendLine("[SecureReceiveValue],");
            
            sqlCmdInsert.AppendLine("[SecureReceivePasswordEnabled],");
            sqlCmdInsert.AppendLine("[SecureReceivePassword],");
            
            sqlCmdInsert.AppendLine("[PermissionPolicyEnabled],");
            sqlCmdInsert.AppendLine("[PermissionPolicyValue],");

            sqlCmdInsert.AppendLine("[IncomingRingVolumeEnabled],");
            sqlCmdInsert.AppendLine("[IncomingRingVolumeValue],");

            sqlCmdInsert.AppendLine("[OutgoingRingVolumeEnabled],");
            // Last column, with no comma. A column added at the end needs a comma added to this
            // line, and its parameter must go in the same position in the values list.
            sqlCmdInsert.AppendLine("[OutgoingRingVolumeValue] ");
            // The values list follows and names the parameters in the same order as the columns
            // above.
            sqlCmdInsert.AppendLine(") values (");
            
            sqlCmdInsert.AppendLine("@EmbeddedFaxID,");
            
            sqlCmdInsert.AppendLine("@ForwardingOnReceiveEnabled,");
            sqlCmdInsert.AppendLine("@ForwardingOnReceiveValue,");
            
            sqlCmdInsert.AppendLine("@Line1RuleEnabled,");
            sqlCmdInsert.AppendLine("@Line1RuleValue,");
            
            sqlCmdInsert.AppendLine("@Line2RuleEnabled,");
            sqlCmdInsert.AppendLine("@Line2RuleValue,");
            
            sqlCmdInsert.AppendLine("@NumberOfRules,");
            
            sqlCmdInsert.AppendLine("@Rule1ID,");
            sqlCmdInsert.AppendLine("@Rule2ID,");
            sqlCmdInsert.AppendLine("@Rule3ID,");
            sqlCmdInsert.AppendLine("@Rule4ID,");
            sqlCmdInsert.AppendLine("@Rule5ID,");
            
            sqlCmdInsert.AppendLine("@CountryCodeEnabled,");
            sqlCmdInsert.AppendLine("@CountryCodeValue,");
            
            sqlCmdInsert.AppendLine("@Line1NumberEnabled,");
            sqlCmdInsert.AppendLine("@Line1NumberValue,");
            
            sqlCmdInsert.AppendLine("@Line2NumberEnabled,");
            sqlCmdInsert.AppendLine("@Line2NumberValue,");
            
            sqlCmdInsert.AppendLine("@Line1NameEnabled,");
            sqlCmdInsert.AppendLine("@Line1NameValue,");
            
            sqlCmdInsert.AppendLine("@Line2NameEnabled,");
            sqlCmdInsert.AppendLine("@Line2NameValue,");
            
            sqlCmdInsert.AppendLine("@Line1OptionsEnabled,");
            sqlCmdInsert.AppendLine("@Line1OptionsValue,");

            sqlCmdInsert.AppendLine("@Line2OptionsEnabled,");
            sqlCmdInsert.AppendLine("@Line2OptionsValue,");
            
            sqlCmdInsert.AppendLine("@FaxPasscodeLengthEnabled,");
            sqlCmdInsert.AppendLine("@FaxPasscodeLengthValue,");
            
            sqlCmdInsert.AppendLine("@FaxActivityReportEnabled,");
            sqlCmdInsert.AppendLine("@FaxActivityReportValue,");
            
            sqlCmdInsert.AppendLine("@BroadcastMultipollReportEnabled,");
            sqlCmdInsert.AppendLine("@BroadcastMultipollReportValue,");
            
            sqlCmdInsert.AppendLine("@ConfirmationReportOptionEnabled,");
            sqlCmdInsert.AppendLine("@ConfirmationReportOptionValue,");
            
            sqlCmdInsert.AppendLine("@ConfirmationPrintImageOptionEnabled,");
            sqlCmdInsert.AppendLine("@ConfirmationPrintImageOptionValue,");
            
            sqlCmdInsert.AppendLine("@EmbeddedFaxForwardingRuleEnabled,");
            sqlCmdInsert.AppendLine("@EmbeddedFaxForwardingRuleValue,");
            sqlCmdInsert.AppendLine("@FaxForwardingRule1ID,");
            sqlCmdInsert.AppendLine("@FaxForwardingRule2ID,");
            sqlCmdInsert.AppendLine("@FaxForwardingRule3ID,");
            sqlCmdInsert.AppendLine("@FaxForwardingRule4ID,");
            sqlCmdInsert.AppendLine("@FaxForwardingRule5ID,");
            
            sqlCmdInsert.AppendLine("@AutomaticRedialAttemptsEnabled,");
            sqlCmdInsert.AppendLine("@AutomaticRedialAttemptsValue,");
            
            sqlCmdInsert.AppendLine("@BatchSendEnableEnabled,");
            sqlCmdInsert.AppendLine("@BatchSendEnableValue,");
            
            sqlCmdInsert.AppendLine("@SendHeaderTextEnableEnabled,");
            sqlCmdInsert.AppendLine("@SendHeaderTextEnableValue,");
            
            sqlCmdInsert.AppendLine("@SendHeaderTextEnabled,");
            sqlCmdInsert.AppendLine("@SendHeaderTextValue,");
            
            sqlCmdInsert.AppendLine("@AutoAnswerDelayEnabled,");
            sqlCmdInsert.AppendLine("@AutoAnswerDelayValue,");
            
            sqlCmdInsert.AppendLine("@SmallEnabled,");
            sqlCmdInsert.AppendLine("@SmallValue,");
            
            sqlCmdInsert.AppendLine("@LongEnabled,");
            sqlCmdInsert.AppendLine("@LongValue,");
            
            sqlCmdInsert.AppendLine("@LargeEnabled,");
            sqlCmdInsert.AppendLine("@LargeValue,");
            
            sqlCmdInsert.AppendLine("@PaperSettingsEnabled,");
            sqlCmdInsert.AppendLine("@PaperSettingsValue,");
            
            sqlCmdInsert.AppendLine("@PaperSizeEnabled,");
            sqlCmdInsert.AppendLine("@PaperSizeValue,");
            
            sqlCmdInsert.AppendLine("@PaperColorEnabled,");
            sqlCmdInsert.AppendLine("@PaperColorValue,");
            
            sqlCmdInsert.AppendLine("@PaperTypeEnabled,");
            sqlCmdInsert.AppendLine("@PaperTypeValue,");
            
            sqlCmdInsert.AppendLine("@FitToPaperEnabled,");
            sqlCmdInsert.AppendLine("@FitToPaperValue,");
            
            sqlCmdInsert.AppendLine("@StapleEnabled,");
            sqlCmdInsert.AppendLine("@StapleValue,");
            
            sqlCmdInsert.AppendLine("@HolePunchEnabled,");
            sqlCmdInsert.AppendLine("@HolePunchValue,");
            
            sqlCmdInsert.AppendLine("@TwoSidedEnabled,");
            sqlCmdInsert.AppendLine("@TwoSidedValue,");
            
            sqlCmdInsert.AppendLine("@SecureReceiveEnabled,");
            sqlCmdInsert.AppendLine("@SecureReceiveValue,");
            
            sqlCmdInsert.AppendLine("@SecureReceivePasswordEnabled,");
            sqlCmdInsert.AppendLine("@SecureReceivePassword,");
            
            sqlCmdInsert.AppendLine("@PermissionPolicyEnabled,");
            sqlCmdInsert.AppendLine("@PermissionPolicyValue,");

            sqlCmdInsert.AppendLine("@IncomingRingVolumeEnabled,");
            sqlCmdInsert.AppendLine("@IncomingRingVolumeValue,");
            
            sqlCmdInsert.AppendLine("@OutgoingRingVolumeEnabled,");
            // Last value, with no comma. It must pair with OutgoingRingVolumeValue in the column
            // list.
            sqlCmdInsert.AppendLine("@OutgoingRingVolumeValue ");
            sqlCmdInsert.AppendLine(")");

            // The UPDATE rewrites every column, including the key itself with the same value.
            // Insert and update share the same parameter names, so one parameter set serves both
            // statements.
            sqlCmdUpdate.AppendLine("UPDATE [NewCSScanServiceEmbeddedFax] SET ");
            
            // Every SET item takes the parameter of the same name, so the UPDATE needs no
            // parameters beyond those the INSERT already uses.
            sqlCmdUpdate.AppendLine("[EmbeddedFaxID] = @EmbeddedFaxID,");
            
            sqlCmdUpdate.AppendLine("[ForwardingOnReceiveEnabled] = @ForwardingOnReceiveEnabled,");
            sqlCmdUpdate.AppendLine("[ForwardingOnReceiveValue] = @ForwardingOnReceiveValue,");
            
            sqlCmdUpdate.AppendLine("[Line1RuleEnabled] = @Line1RuleEnabled,");
            sqlCmdUpdate.AppendLine("[Line1RuleValue] = @Line1RuleValue,");
            
            sqlCmdUpdate.AppendLine("[Line2RuleEnabled] = @Line2RuleEnabled,");
            sqlCmdUpdate.AppendLine("[Line2RuleValue] = @Line2RuleValue,");
            
            sqlCmdUpdate.AppendLine("[NumberOfRules] = @NumberOfRules,");
            
            sqlCmdUpdate.AppendLine("[Rule1ID] = @Rule1ID,");
            sqlCmdUpdate.AppendLine("[Rule2ID] = @Rule2ID,");
            sqlCmdUpdate.AppendLine("[Rule3ID] = @Rule3ID,");
            sqlCmdUpdate.AppendLine("[Rule4ID] = @Rule4ID,");
            sqlCmdUpdate.AppendLine("[Rule5ID] = @Rule5ID,");
            
            sqlCmdUpdate.AppendLine("[CountryCodeEnabled] = @CountryCodeEnabled,");
            sqlCmdUpdate.AppendLine("[CountryCodeValue] = @CountryCodeValue,");

            sqlCmdUpdate.AppendLine("[Line1NumberEnabled] = @Line1NumberEnabled,");
            sqlCmdUpdate.AppendLine("[Line1NumberValue] = @Line1NumberValue,");
            
            sqlCmdUpdate.AppendLine("[Line2NumberEnabled] = @Line2NumberEnabled,");
            sqlCmdUpdate.AppendLine("[Line2NumberValue] = @Line2NumberValue,");
            
            sqlCmdUpdate.AppendLine("[Line1NameEnabled] = @Line1NameEnabled,");
            sqlCmdUpdate.AppendLine("[Line1NameValue] = @Line1NameValue,");
            
            sqlCmdUpdate.AppendLine("[Line2NameEnabled] = @Line2NameEnabled,");
            sqlCmdUpdate.AppendLine("[Line2NameValue] = @Line2NameValue,");
            
            sqlCmdUpdate.AppendLine("[Line1OptionsEnabled] = @Line1OptionsEnabled,");
            sqlCmdUpdate.AppendLine("[Line1OptionsValue] = @Line1OptionsValue,");
            
            sqlCmdUpdate.AppendLine("[Line2OptionsEnabled] = @Line2OptionsEnabled,");
            sqlCmdUpdate.AppendLine("[Line2OptionsValue] = @Line2OptionsValue,");
            
            sqlCmdUpdate.AppendLine("[FaxPasscodeLengthEnabled] = @FaxPasscodeLengthEnabled,");
            sqlCmdUpdate.AppendLine("[FaxPasscodeLengthValue] = @FaxPasscodeLengthValue,");
            
            sqlCmdUpdate.AppendLine("[FaxActivityReportEnabled] = @FaxActivityReportEnabled,");
            sqlCmdUpdate.AppendLine("[FaxActivityReportValue] = @FaxActivityReportValue,");
            
            sqlCmdUpdate.AppendLine("[BroadcastMultipollReportEnabled] = @BroadcastMultipollReportEnabled,");
            sqlCmdUpdate.AppendLine("[BroadcastMultipollReportValue] = @BroadcastMultipollReportValue,");
            
            sqlCmdUpdate.AppendLine("[ConfirmationReportOptionEnabled] = @ConfirmationReportOptionEnabled,");
            sqlCmdUpdate.AppendLine("[ConfirmationReportOptionValue] = @ConfirmationReportOptionValue,");
            
            sqlCmdUpdate.AppendLine("[ConfirmationPrintImageOptionEnabled] = @ConfirmationPrintImageOptionEnabled,");
            sqlCmdUpdate.AppendLine("[ConfirmationPrintImageOptionValue] = @ConfirmationPrintImageOptionValue,");
            
            sqlCmdUpdate.AppendLine("[EmbeddedFaxForwardingRuleEnabled] = @EmbeddedFaxForwardingRuleEnabled,");
            sqlCmdUpdate.AppendLine("[EmbeddedFaxForwardingRuleValue] = @EmbeddedFaxForwardingRuleValue,");
            sqlCmdUpdate.AppendLine("[FaxForwardingRule1ID] = @FaxForwardingRule1ID,");
            sqlCmdUpdate.AppendLine("[FaxForwardingRule2ID] = @FaxForwardingRule2ID,");
            sqlCmdUpdate.AppendLine("[FaxForwardingRule3ID] = @FaxForwardingRule3ID,");
            sqlCmdUpdate.AppendLine("[FaxForwardingRule4ID] = @FaxForwardingRule4ID,");
            sqlCmdUpdate.AppendLine("[FaxForwardingRule5ID] = @FaxForwardingRule5ID,");
            
            sqlCmdUpdate.AppendLine("[AutomaticRedialAttemptsEnabled] = @AutomaticRedialAttemptsEnabled,");
            sqlCmdUpdate.AppendLine("[AutomaticRedialAttemptsValue] = @AutomaticRedialAttemptsValue,");
            
            sqlCmdUpdate.AppendLine("[BatchSendEnableEnabled] = @BatchSendEnableEnabled,");
            sqlCmdUpdate.AppendLine("[BatchSendEnableValue] = @BatchSendEnableValue,");
            
            sqlCmdUpdate.AppendLine("[SendHeaderTextEnableEnabled] = @SendHeaderTextEnableEnabled,");
            sqlCmdUpdate.AppendLine("[SendHeaderTextEnableValue] = @SendHeaderTextEnableValue,");
            
            sqlCmdUpdate.AppendLine("[SendHeaderTextEnabled] = @SendHeaderTextEnabled,");
            // The extra space after this comma does not affect the SQL.
            sqlCmdUpdate.AppendLine("[SendHeaderTextValue] = @SendHeaderTextValue, ");

            sqlCmdUpdate.AppendLine("[AutoAnswerDelayEnabled] = @AutoAnswerDelayEnabled,");
            sqlCmdUpdate.AppendLine("[AutoAnswerDelayValue] = @AutoAnswerDelayValue,");
            
            sqlCmdUpdate.AppendLine("[SmallEnabled] = @SmallEnabled,");
            sqlCmdUpdate.AppendLine("[SmallValue] = @SmallValue,");
            
            sqlCmdUpdate.AppendLine("[LongEnabled] = @LongEnabled,");
            sqlCmdUpdate.AppendLine("[LongValue] = @LongValue,");
            
            sqlCmdUpdate.AppendLine("[LargeEnabled] = @LargeEnabled,");
            sqlCmdUpdate.AppendLine("[LargeValue] = @LargeValue,");
            
            sqlCmdUpdate.AppendLine("[PaperSettingsEnabled] = @PaperSettingsEnabled,");
            sqlCmdUpdate.AppendLine("[PaperSettingsValue] = @PaperSettingsValue,");
            
            sqlCmdUpdate.AppendLine("[PaperSizeEnabled] = @PaperSizeEnabled,");
            sqlCmdUpdate.AppendLine("[PaperSizeValue] = @PaperSizeValue,");
            
            sqlCmdUpdate.AppendLine("[PaperColorEnabled] = @PaperColorEnabled,");
            sqlCmdUpdate.AppendLine("[PaperColorValue] = @PaperColorValue,");
            
            sqlCmdUpdate.AppendLine("[PaperTypeEnabled] = @PaperTypeEnabled,");
            sqlCmdUpdate.AppendLine("[PaperTypeValue] = @PaperTypeValue,");
            
            sqlCmdUpdate.AppendLine("[FitToPaperEnabled] = @FitToPaperEnabled,");
            sqlCmdUpdate.AppendLine("[FitToPaperValue] = @FitToPaperValue,");
            
            sqlCmdUpdate.AppendLine("[StapleEnabled] = @StapleEnabled,");
            sqlCmdUpdate.AppendLine("[StapleValue] = @StapleValue,");
            
            sqlCmdUpdate.AppendLine("[HolePunchEnabled] = @HolePunchEnabled,");
            sqlCmdUpdate.AppendLine("[HolePunchValue] = @HolePunchValue,");
            
            sqlCmdUpdate.AppendLine("[TwoSidedEnabled] = @TwoSidedEnabled,");
            sqlCmdUpdate.AppendLine("[TwoSidedValue] = @TwoSidedValue,");
            
            sqlCmdUpdate.AppendLine("[SecureReceiveEnabled] = @SecureReceiveEnabled,");
            sqlCmdUpdate.AppendLine("[SecureReceiveValue] = @SecureReceiveValue,");
            
            sqlCmdUpdate.AppendLine("[SecureReceivePasswordEnabled] = @SecureReceivePasswordEnabled,");
            sqlCmdUpdate.AppendLine("[SecureReceivePassword] = @SecureReceivePassword,");
            
            sqlCmdUpdate.AppendLine("[PermissionPolicyEnabled] = @PermissionPolicyEnabled,");
            sqlCmdUpdate.AppendLine("[PermissionPolicyValue] = @PermissionPolicyValue,");

            sqlCmdUpdate.AppendLine("[IncomingRingVolumeEnabled] = @IncomingRingVolumeEnabled,");
            sqlCmdUpdate.AppendLine("[IncomingRingVolumeValue] = @IncomingRingVolumeValue,");
            
            sqlCmdUpdate.AppendLine("[OutgoingRingVolumeEnabled] = @OutgoingRingVolumeEnabled,");
            // Final SET item, again without a comma, followed by the WHERE clause.
            sqlCmdUpdate.AppendLine("[OutgoingRingVolumeValue] = @OutgoingRingVolumeValue ");
            sqlCmdUpdate.AppendLine("WHERE");
            // The match is on the key only, so every row with this EmbeddedFaxID is updated.
            sqlCmdUpdate.AppendLine("[EmbeddedFaxID] = @EmbeddedFaxID");

            // Same factory-name test as the one before the count query. The two must stay
            // identical, or the Compact path would receive the IF batch it cannot run.
            if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // exists comes from the COUNT query. The statement is picked in code because the
                // Compact path cannot branch in SQL.
                if (exists)
                    cmdText.AppendLine(sqlCmdUpdate.ToString());
                else
                    cmdText.AppendLine(sqlCmdInsert.ToString());
            }
            else
            {
                // The existence test and the write run in one batch. This avoids the second round
                // trip that the Compact path needs.
                cmdText.AppendLine(@"if not exists(select [EmbeddedFaxID] from [NewCSScanServiceEmbeddedFax] where [EmbeddedFaxID] = @EmbeddedFaxID)");
                // BEGIN and END wrap each branch so that the multi-line INSERT or UPDATE forms one
                // block under IF or ELSE.
                cmdText.AppendLine(@"BEGIN");
                cmdText.AppendLine(sqlCmdInsert.ToString());
                cmdText.AppendLine(@"END");
                // The ELSE branch runs when a row with this ID is already present.
                cmdText.AppendLine(@"ELSE");
                cmdText.AppendLine(@"BEGIN");
                cmdText.AppendLine(sqlCmdUpdate.ToString());
                cmdText.AppendLine(@"END");
            }

            // FormatString fills this through its out parameter.
            var FormatedQuery = "";
            // The assembled text is passed through FormatString, and only the formatted result is
            // executed.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out FormatedQuery, cmdText.ToString(), true);

            // A new connection, separate from the one used by the Compact count query.
            using (System.Data.IDbConnection cn = dbFactory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (System.Data.IDbCommand cm = cn.CreateCommand())
                {
                    // The executed text is the formatted result, not cmdText itself.
                    cm.CommandText = FormatedQuery;
                    cm.CommandType = System.Data.CommandType.Text;

                    var paraEmbeddedFaxID = cm.CreateParameter();
                    paraEmbeddedFaxID.ParameterName = "@EmbeddedFaxID";
                    // @EmbeddedFaxID is added once and used in several places: the existence test,
                    // the INSERT values, the SET list and the WHERE. Every name that appears in
                    // the SQL needs a parameter added below, or the command fails on the missing
                    // name.
                    paraEmbeddedFaxID.Value = embeddedfaxbase.EmbeddedFaxID;
                    cm.Parameters.Add(paraEmbeddedFaxID);

                    var paraForwardingOnReceiveEnabled = cm.CreateParameter();
                    paraForwardingOnReceiveEnabled.ParameterName = "@ForwardingOnReceiveEnabled";
                    paraForwardingOnReceiveEnabled.Value = embeddedfaxbase.ForwardingOnReceiveEnabled;
                    cm.Parameters.Add(paraForwardingOnReceiveEnabled);

                    var paraForwardingOnReceiveValue = cm.CreateParameter();
                    paraForwardingOnReceiveValue.ParameterName = "@ForwardingOnReceiveValue";
                    paraForwardingOnReceiveValue.Value = embeddedfaxbase.ForwardingOnReceiveValue;
                    cm.Parameters.Add(paraForwardingOnReceiveValue);

                    var paraLine1RuleEnabled = cm.CreateParameter();
                    paraLine1RuleEnabled.ParameterName = "@Line1RuleEnabled";
                    paraLine1RuleEnabled.Value = embeddedfaxbase.Line1RuleEnabled;
                    cm.Parameters.Add(paraLine1RuleEnabled);

                    var paraLine1RuleValue = cm.CreateParameter();
                    paraLine1RuleValue.ParameterName = "@Line1RuleValue";
                    paraLine1RuleValue.Value = embeddedfaxbase.Line1RuleValue;
                    cm.Parameters.Add(paraLine1RuleValue);

                    var paraLine2RuleEnabled = cm.CreateParameter();
                    paraLine2RuleEnabled.ParameterName = "@Line2RuleEnabled";
                    paraLine2RuleEnabled.Value = embeddedfaxbase.Line2RuleEnabled;
                    cm.Parameters.Add(paraLine2RuleEnabled);

                    var paraLine2RuleValue = cm.CreateParameter();
                    paraLine2RuleValue.ParameterName = "@Line2RuleValue";
                    paraLine2RuleValue.Value = embeddedfaxbase.Line2RuleValue;
                    cm.Parameters.Add(paraLine2RuleValue);

                    var paraNumberOfRules = cm.CreateParameter();
                    paraNumberOfRules.ParameterName = "@NumberOfRules";
                    // Int values are bound as they are held, so an unset -1 is written as -1.
                    paraNumberOfRules.Value = embeddedfaxbase.NumberOfRules;
                    cm.Parameters.Add(paraNumberOfRules);

                    var paraRule1ID = cm.CreateParameter();
                    paraRule1ID.ParameterName = "@Rule1ID";
                    // An unassigned rule ID is bound as the default Guid, not DBNull.
                    paraRule1ID.Value = embeddedfaxbase.Rule1ID;
                    cm.Parameters.Add(paraRule1ID);

                    var paraRule2ID = cm.CreateParameter();
                    paraRule2ID.ParameterName = "@Rule2ID";
                    paraRule2ID.Value = embeddedfaxbase.Rule2ID;
                    cm.Parameters.Add(paraRule2ID);

                    var paraRule3ID = cm.CreateParameter();
                    paraRule3ID.ParameterName = "@Rule3ID";
                    paraRule3ID.Value = embeddedfaxbase.Rule3ID;
                    cm.Parameters.Add(paraRule3ID);

                    var paraRule4ID = cm.CreateParameter();
                    paraRule4ID.ParameterName = "@Rule4ID";
                    paraRule4ID.Value = embeddedfaxbase.Rule4ID;
                    cm.Parameters.Add(paraRule4ID);

                    var paraRule5ID = cm.CreateParameter();
                    paraRule5ID.ParameterName = "@Rule5ID";
                    paraRule5ID.Value = embeddedfaxbase.Rule5ID;
                    cm.Parameters.Add(paraRule5ID);

                    var paraCountryCodeEnabled = cm.CreateParameter();
                    paraCountryCodeEnabled.ParameterName = "@CountryCodeEnabled";
                    paraCountryCodeEnabled.Value = embeddedfaxbase.CountryCodeEnabled;
                    cm.Parameters.Add(paraCountryCodeEnabled);

                    var paraCountryCodeValue = cm.CreateParameter();
                    paraCountryCodeValue.ParameterName = "@CountryCodeValue";
                    paraCountryCodeValue.Value = embeddedfaxbase.CountryCodeValue;
                    cm.Parameters.Add(paraCountryCodeValue);

                    var paraLine1NumberEnabled = cm.CreateParameter();
                    paraLine1NumberEnabled.ParameterName = "@Line1NumberEnabled";
                    paraLine1NumberEnabled.Value = embeddedfaxbase.Line1NumberEnabled;
                    cm.Parameters.Add(paraLine1NumberEnabled);

                    var paraLine1NumberValue = cm.CreateParameter();
                    paraLine1NumberValue.ParameterName = "@Line1NumberValue";
                    // String values are bound as held, without trimming.
                    paraLine1NumberValue.Value = embeddedfaxbase.Line1NumberValue;
                    cm.Parameters.Add(paraLine1NumberValue);

                    var paraLine2NumberEnabled = cm.CreateParameter();
                    paraLine2NumberEnabled.ParameterName = "@Line2NumberEnabled";
                    paraLine2NumberEnabled.Value = embeddedfaxbase.Line2NumberEnabled;
                    cm.Parameters.Add(paraLine2NumberEnabled);

                    var paraLine2NumberValue = cm.CreateParameter();
                    paraLine2NumberValue.ParameterName = "@Line2NumberValue";
                    paraLine2NumberValue.Value = embeddedfaxbase.Line2NumberValue;
                    cm.Parameters.Add(paraLine2NumberValue);

                    var paraLine1NameEnabled = cm.CreateParameter();
                    paraLine1NameEnabled.ParameterName = "@Line1NameEnabled";
                    paraLine1NameEnabled.Value = embeddedfaxbase.Line1NameEnabled;
                    cm.Parameters.Add(paraLine1NameEnabled);

                    var paraLine1NameValue = cm.CreateParameter();
                    paraLine1NameValue.ParameterName = "@Line1NameValue";
                    paraLine1NameValue.Value = embeddedfaxbase.Line1NameValue;
                    cm.Parameters.Add(paraLine1NameValue);

                    var paraLine2NameEnabled = cm.CreateParameter();
                    paraLine2NameEnabled.ParameterName = "@Line2NameEnabled";
                    paraLine2NameEnabled.Value = embeddedfaxbase.Line2NameEnabled;
                    cm.Parameters.Add(paraLine2NameEnabled);

                    var paraLine2NameValue = cm.CreateParameter();
                    paraLine2NameValue.ParameterName = "@Line2NameValue";
                    paraLine2NameValue.Value = embeddedfaxbase.Line2NameValue;
                    cm.Parameters.Add(paraLine2NameValue);

                    var paraLine1OptionsEnabled = cm.CreateParameter();
                    paraLine1OptionsEnabled.ParameterName = "@Line1OptionsEnabled";
                    paraLine1OptionsEnabled.Value = embeddedfaxbase.Line1OptionsEnabled;
                    cm.Parameters.Add(paraLine1OptionsEnabled);

                    var paraLine1OptionsValue = cm.CreateParameter();
                    paraLine1OptionsValue.ParameterName = "@Line1OptionsValue";
                    paraLine1OptionsValue.Value = embeddedfaxbase.Line1OptionsValue;
                    cm.Parameters.Add(paraLine1OptionsValue);

                    var paraLine2OptionsEnabled = cm.CreateParameter();
                    paraLine2OptionsEnabled.ParameterName = "@Line2OptionsEnabled";
                    paraLine2OptionsEnabled.Value = embeddedfaxbase.Line2OptionsEnabled;
                    cm.Parameters.Add(paraLine2OptionsEnabled);

                    var paraLine2OptionsValue = cm.CreateParameter();
                    paraLine2OptionsValue.ParameterName = "@Line2OptionsValue";
                    paraLine2OptionsValue.Value = embeddedfaxbase.Line2OptionsValue;
                    cm.Parameters.Add(paraLine2OptionsValue);

                    var paraFaxPasscodeLengthEnabled = cm.CreateParameter();
                    paraFaxPasscodeLengthEnabled.ParameterName = "@FaxPasscodeLengthEnabled";
                    paraFaxPasscodeLengthEnabled.Value = embeddedfaxbase.FaxPasscodeLengthEnabled;
                    cm.Parameters.Add(paraFaxPasscodeLengthEnabled);

                    var paraFaxPasscodeLengthValue = cm.CreateParameter();
                    paraFaxPasscodeLengthValue.ParameterName = "@FaxPasscodeLengthValue";
                    paraFaxPasscodeLengthValue.Value = embeddedfaxbase.FaxPasscodeLengthValue;
                    cm.Parameters.Add(paraFaxPasscodeLengthValue);

                    var paraFaxActivityReportEnabled = cm.CreateParameter();
                    paraFaxActivityReportEnabled.ParameterName = "@FaxActivityReportEnabled";
                    paraFaxActivityReportEnabled.Value = embeddedfaxbase.FaxActivityReportEnabled;
                    cm.Parameters.Add(paraFaxActivityReportEnabled);

                    var paraFaxActivityReportValue = cm.CreateParameter();
                    paraFaxActivityReportValue.ParameterName = "@FaxActivityReportValue";
                    paraFaxActivityReportValue.Value = embeddedfaxbase.FaxActivityReportValue;
                    cm.Parameters.Add(paraFaxActivityReportValue);

                    var paraBroadcastMultipollReportEnabled = cm.CreateParameter();
                    paraBroadcastMultipollReportEnabled.ParameterName = "@BroadcastMultipollReportEnabled";
                    paraBroadcastMultipollReportEnabled.Value = embeddedfaxbase.BroadcastMultipollReportEnabled;
                    cm.Parameters.Add(paraBroadcastMultipollReportEnabled);

                    var paraBroadcastMultipollReportValue = cm.CreateParameter();
                    paraBroadcastMultipollReportValue.ParameterName = "@BroadcastMultipollReportValue";
                    paraBroadcastMultipollReportValue.Value = embeddedfaxbase.BroadcastMultipollReportValue;
                    cm.Parameters.Add(paraBroadcastMultipollReportValue);

                    var paraConfirmationReportOptionEnabled = cm.CreateParameter();
                    paraConfirmationReportOptionEnabled.ParameterName = "@ConfirmationReportOptionEnabled";
                    paraConfirmationReportOptionEnabled.Value = embeddedfaxbase.ConfirmationReportOptionEnabled;
                    cm.Parameters.Add(paraConfirmationReportOptionEnabled);

                    var paraConfirmationReportOptionValue = cm.CreateParameter();
                    paraConfirmationReportOptionValue.ParameterName = "@ConfirmationReportOptionValue";
                    paraConfirmationReportOptionValue.Value = embeddedfaxbase.ConfirmationReportOptionValue;
                    cm.Parameters.Add(paraConfirmationReportOptionValue);

                    var paraConfirmationPrintImageOptionEnabled = cm.CreateParameter();
                    paraConfirmationPrintImageOptionEnabled.ParameterName = "@ConfirmationPrintImageOptionEnabled";
                    paraConfirmationPrintImageOptionEnabled.Value = embeddedfaxbase.ConfirmationPrintImageOptionEnabled;
                    cm.Parameters.Add(paraConfirmationPrintImageOptionEnabled);

                    var paraConfirmationPrintImageOptionValue = cm.CreateParameter();
                    paraConfirmationPrintImageOptionValue.ParameterName = "@ConfirmationPrintImageOptionValue";
                    paraConfirmationPrintImageOptionValue.Value = embeddedfaxbase.ConfirmationPrintImageOptionValue;
                    cm.Parameters.Add(paraConfirmationPrintImageOptionValue);

                    var paraEmbeddedFaxForwardingRuleEnabled = cm.CreateParameter();
                    paraEmbeddedFaxForwardingRuleEnabled.ParameterName = "@EmbeddedFaxForwardingRuleEnabled";
                    paraEmbeddedFaxForwardingRuleEnabled.Value = embeddedfaxbase.EmbeddedFaxForwardingRuleEnabled;
                    cm.Parameters.Add(paraEmbeddedFaxForwardingRuleEnabled);

                    var paraEmbeddedFaxForwardingRuleValue = cm.CreateParameter();
                    paraEmbeddedFaxForwardingRuleValue.ParameterName = "@EmbeddedFaxForwardingRuleValue";
                    paraEmbeddedFaxForwardingRuleValue.Value = embeddedfaxbase.EmbeddedFaxForwardingRuleValue;
                    cm.Parameters.Add(paraEmbeddedFaxForwardingRuleValue);

                    var paraFaxForwardingRule1ID = cm.CreateParameter();
                    paraFaxForwardingRule1ID.ParameterName = "@FaxForwardingRule1ID";
                    paraFaxForwardingRule1ID.Value = embeddedfaxbase.FaxForwardingRule1ID;
                    cm.Parameters.Add(paraFaxForwardingRule1ID);

                    var paraFaxForwardingRule2ID = cm.CreateParameter();
                    paraFaxForwardingRule2ID.ParameterName = "@FaxForwardingRule2ID";
                    paraFaxForwardingRule2ID.Value = embeddedfaxbase.FaxForwardingRule2ID;
                    cm.Parameters.Add(paraFaxForwardingRule2ID);

                    var paraFaxForwardingRule3ID = cm.CreateParameter();
                    paraFaxForwardingRule3ID.ParameterName = "@FaxForwardingRule3ID";
                    paraFaxForwardingRule3ID.Value = embeddedfaxbase.FaxForwardingRule3ID;
                    cm.Parameters.Add(paraFaxForwardingRule3ID);

                    var paraFaxForwardingRule4ID = cm.CreateParameter();
                    paraFaxForwardingRule4ID.ParameterName = "@FaxForwardingRule4ID";
                    paraFaxForwardingRule4ID.Value = embeddedfaxbase.FaxForwardingRule4ID;
                    cm.Parameters.Add(paraFaxForwardingRule4ID);

                    var paraFaxForwardingRule5ID = cm.CreateParameter();
                    paraFaxForwardingRule5ID.ParameterName = "@FaxForwardingRule5ID";
                    paraFaxForwardingRule5ID.Value = embeddedfaxbase.FaxForwardingRule5ID;
                    cm.Parameters.Add(paraFaxForwardingRule5ID);

                    var paraAutomaticRedialAttemptsEnabled = cm.CreateParameter();
                    paraAutomaticRedialAttemptsEnabled.ParameterName = "@AutomaticRedialAttemptsEnabled";
                    paraAutomaticRedialAttemptsEnabled.Value = embeddedfaxbase.AutomaticRedialAttemptsEnabled;
                    cm.Parameters.Add(paraAutomaticRedialAttemptsEnabled);

                    var paraAutomaticRedialAttemptsValue = cm.CreateParameter();
                    paraAutomaticRedialAttemptsValue.ParameterName = "@AutomaticRedialAttemptsValue";
                    paraAutomaticRedialAttemptsValue.Value = embeddedfaxbase.AutomaticRedialAttemptsValue;
                    cm.Parameters.Add(paraAutomaticRedialAttemptsValue);

                    var paraBatchSendEnableEnabled = cm.CreateParameter();
                    paraBatchSendEnableEnabled.ParameterName = "@BatchSendEnableEnabled";
                    paraBatchSendEnableEnabled.Value = embeddedfaxbase.BatchSendEnableEnabled;
                    cm.Parameters.Add(paraBatchSendEnableEnabled);

                    var paraBatchSendEnableValue = cm.CreateParameter();
                    paraBatchSendEnableValue.ParameterName = "@BatchSendEnableValue";
                    paraBatchSendEnableValue.Value = embeddedfaxbase.BatchSendEnableValue;
                    cm.Parameters.Add(paraBatchSendEnableValue);

                    var paraSendHeaderTextEnableEnabled = cm.CreateParameter();
                    paraSendHeaderTextEnableEnabled.ParameterName = "@SendHeaderTextEnableEnabled";
                    paraSendHeaderTextEnableEnabled.Value = embeddedfaxbase.SendHeaderTextEnableEnabled;
                    cm.Parameters.Add(paraSendHeaderTextEnableEnabled);

                    var paraSendHeaderTextEnableValue = cm.CreateParameter();
                    paraSendHeaderTextEnableValue.ParameterName = "@SendHeaderTextEnableValue";
                    paraSendHeaderTextEnableValue.Value = embeddedfaxbase.SendHeaderTextEnableValue;
                    cm.Parameters.Add(paraSendHeaderTextEnableValue);

                    var paraSendHeaderTextEnabled = cm.CreateParameter();
                    paraSendHeaderTextEnabled.ParameterName = "@SendHeaderTextEnabled";
                    paraSendHeaderTextEnabled.Value = embeddedfaxbase.SendHeaderTextEnabled;
                    cm.Parameters.Add(paraSendHeaderTextEnabled);

                    var paraSendHeaderTextValue = cm.CreateParameter();
                    paraSendHeaderTextValue.ParameterName = "@SendHeaderTextValue";
                    paraSendHeaderTextValue.Value = embeddedfaxbase.SendHeaderTextValue;
                    cm.Parameters.Add(paraSendHeaderTextValue);

                    var paraAutoAnswerDelayEnabled = cm.CreateParameter();
                    paraAutoAnswerDelayEnabled.ParameterName = "@AutoAnswerDelayEnabled";
                    // Parameter names follow the column names, not the property names:
                    // @AutoAnswerDelayEnabled takes IncomingFax_AutoAnswerDelayEnabled.
                    paraAutoAnswerDelayEnabled.Value = embeddedfaxbase.IncomingFax_AutoAnswerDelayEnabled;
                    cm.Parameters.Add(paraAutoAnswerDelayEnabled);

                    var paraAutoAnswerDelayValue = cm.CreateParameter();
                    paraAutoAnswerDelayValue.ParameterName = "@AutoAnswerDelayValue";
                    paraAutoAnswerDelayValue.Value = embeddedfaxbase.IncomingFax_AutoAnswerDelayValue;
                    cm.Parameters.Add(paraAutoAnswerDelayValue);

                    var paraSmallEnabled = cm.CreateParameter();
                    paraSmallEnabled.ParameterName = "@SmallEnabled";
                    paraSmallEnabled.Value = embeddedfaxbase.SmallEnabled;
                    cm.Parameters.Add(paraSmallEnabled);

                    var paraSmallValue = cm.CreateParameter();
                    paraSmallValue.ParameterName = "@SmallValue";
                    paraSmallValue.Value = embeddedfaxbase.SmallValue;
                    cm.Parameters.Add(paraSmallValue);

                    var paraLongEnabled = cm.CreateParameter();
                    paraLongEnabled.ParameterName = "@LongEnabled";
                    paraLongEnabled.Value = embeddedfaxbase.LongEnabled;
                    cm.Parameters.Add(paraLongEnabled);

                    var paraLongValue = cm.CreateParameter();
                    paraLongValue.ParameterName = "@LongValue";
                    paraLongValue.Value = embeddedfaxbase.LongValue;
                    cm.Parameters.Add(paraLongValue);

                    var paraLargeEnabled = cm.CreateParameter();
                    paraLargeEnabled.ParameterName = "@LargeEnabled";
                    paraLargeEnabled.Value = embeddedfaxbase.LargeEnabled;
                    cm.Parameters.Add(paraLargeEnabled);

                    var paraLargeValue = cm.CreateParameter();
                    paraLargeValue.ParameterName = "@LargeValue";
                    paraLargeValue.Value = embeddedfaxbase.LargeValue;
                    cm.Parameters.Add(paraLargeValue);

                    var paraPaperSettingsEnabled = cm.CreateParameter();
                    paraPaperSettingsEnabled.ParameterName = "@PaperSettingsEnabled";
                    // @PaperSettingsEnabled takes the IncomingFax_PaperSettingsEnabled property,
                    // again dropping the prefix.
                    paraPaperSettingsEnabled.Value = embeddedfaxbase.IncomingFax_PaperSettingsEnabled;
                    cm.Parameters.Add(paraPaperSettingsEnabled);

                    var paraPaperSettingsValue = cm.CreateParameter();
                    paraPaperSettingsValue.ParameterName = "@PaperSettingsValue";
                    // From here on the values are read from the fields rather than the properties.
                    // The value is the same, since those getters just return the fields.
                    paraPaperSettingsValue.Value = embeddedfaxbase._IncomingFax_PaperSettingsValue;
                    cm.Parameters.Add(paraPaperSettingsValue);

                    var paraPaperSizeEnabled = cm.CreateParameter();
                    paraPaperSizeEnabled.ParameterName = "@PaperSizeEnabled";
                    paraPaperSizeEnabled.Value = embeddedfaxbase._IncomingFax_PaperSizeEnabled;
                    cm.Parameters.Add(paraPaperSizeEnabled);

                    var paraPaperSizeValue = cm.CreateParameter();
                    paraPaperSizeValue.ParameterName = "@PaperSizeValue";
                    paraPaperSizeValue.Value = embeddedfaxbase._IncomingFax_PaperSizeValue;
                    cm.Parameters.Add(paraPaperSizeValue);

                    var paraPaperColorEnabled = cm.CreateParameter();
                    paraPaperColorEnabled.ParameterName = "@PaperColorEnabled";
                    paraPaperColorEnabled.Value = embeddedfaxbase._paperColorEnabled;
                    cm.Parameters.Add(paraPaperColorEnabled);

                    var paraPaperColorValue = cm.CreateParameter();
                    paraPaperColorValue.ParameterName = "@PaperColorValue";
                    // These three enums are converted to int before binding. The other enum values
                    // are bound as the enum itself.
                    paraPaperColorValue.Value = (int)embeddedfaxbase._paperColorValue;
                    cm.Parameters.Add(paraPaperColorValue);

                    var paraPaperTypeEnabled = cm.CreateParameter();
                    paraPaperTypeEnabled.ParameterName = "@PaperTypeEnabled";
                    paraPaperTypeEnabled.Value = embeddedfaxbase._paperTypeEnabled;
                    cm.Parameters.Add(paraPaperTypeEnabled);

                    var paraPaperTypeValue = cm.CreateParameter();
                    paraPaperTypeValue.ParameterName = "@PaperTypeValue";
                    paraPaperTypeValue.Value = (int)embeddedfaxbase._paperTypeValue;
                    cm.Parameters.Add(paraPaperTypeValue);

                    var paraFitToPaperEnabled = cm.CreateParameter();
                    paraFitToPaperEnabled.ParameterName = "@FitToPaperEnabled";
                    paraFitToPaperEnabled.Value = embeddedfaxbase._fitToPaperEnabled;
                    cm.Parameters.Add(paraFitToPaperEnabled);

                    var paraFitToPaperValue = cm.CreateParameter();
                    paraFitToPaperValue.ParameterName = "@FitToPaperValue";
                    paraFitToPaperValue.Value = (int)embeddedfaxbase._fitToPaperValue;
                    cm.Parameters.Add(paraFitToPaperValue);

                    var paraStapleEnabled = cm.CreateParameter();
                    paraStapleEnabled.ParameterName = "@StapleEnabled";
                    paraStapleEnabled.Value = embeddedfaxbase._stapleEnabled;
                    cm.Parameters.Add(paraStapleEnabled);

                    var paraStapleValue = cm.CreateParameter();
                    paraStapleValue.ParameterName = "@StapleValue";
                    // Staple, hole punch and two-sided values go out as plain ints, with a default
                    // of 1 when no setter or load changed them.
                    paraStapleValue.Value = embeddedfaxbase._stapleValue;
                    cm.Parameters.Add(paraStapleValue);

                    var paraHolePunchEnabled = cm.CreateParameter();
                    paraHolePunchEnabled.ParameterName = "@HolePunchEnabled";
                    paraHolePunchEnabled.Value = embeddedfaxbase._holePunchEnabled;
                    cm.Parameters.Add(paraHolePunchEnabled);

                    var paraHolePunchValue = cm.CreateParameter();
                    paraHolePunchValue.ParameterName = "@HolePunchValue";
                    paraHolePunchValue.Value = embeddedfaxbase._holePunchValue;
                    cm.Parameters.Add(paraHolePunchValue);

                    var paraTwoSidedEnabled = cm.CreateParameter();
                    paraTwoSidedEnabled.ParameterName = "@TwoSidedEnabled";
                    paraTwoSidedEnabled.Value = embeddedfaxbase._2sidedEnabled;
                    cm.Parameters.Add(paraTwoSidedEnabled);

                    var paraTwoSidedValue = cm.CreateParameter();
                    paraTwoSidedValue.ParameterName = "@TwoSidedValue";
                    paraTwoSidedValue.Value = embeddedfaxbase._2SidedValue;
                    cm.Parameters.Add(paraTwoSidedValue);

                    var paraSecureReceiveEnabled = cm.CreateParameter();
                    paraSecureReceiveEnabled.ParameterName = "@SecureReceiveEnabled";
                    paraSecureReceiveEnabled.Value = embeddedfaxbase._secureReceiveEnabled;
                    cm.Parameters.Add(paraSecureReceiveEnabled);

                    var paraSecureReceiveValue = cm.CreateParameter();
                    paraSecureReceiveValue.ParameterName = "@SecureReceiveValue";
                    paraSecureReceiveValue.Value = embeddedfaxbase._secureReceiveValue;
                    cm.Parameters.Add(paraSecureReceiveValue);

                    var paraSecureReceivePasswordEnabled = cm.CreateParameter();
                    paraSecureReceivePasswordEnabled.ParameterName = "@SecureReceivePasswordEnabled";
                    // The codeword's Enabled flag goes to the SecureReceivePasswordEnabled column.
                    paraSecureReceivePasswordEnabled.Value = embeddedfaxbase._secureReceiveCodewordEnabled;
                    cm.Parameters.Add(paraSecureReceivePasswordEnabled);

                    var paraSecureReceivePassword = cm.CreateParameter();
                    paraSecureReceivePassword.ParameterName = "@SecureReceivePassword";
                    // The encrypted codeword is stored exactly as held in the field.
                    paraSecureReceivePassword.Value = embeddedfaxbase._secureReceiveCodeword;
                    cm.Parameters.Add(paraSecureReceivePassword);

                    var paraPermissionPolicyEnabled = cm.CreateParameter();
                    paraPermissionPolicyEnabled.ParameterName = "@PermissionPolicyEnabled";
                    paraPermissionPolicyEnabled.Value = embeddedfaxbase._permissionPolicyEnabled;
                    cm.Parameters.Add(paraPermissionPolicyEnabled);

                    var paraPermissionPolicyValue = cm.CreateParameter();
                    paraPermissionPolicyValue.ParameterName = "@PermissionPolicyValue";
                    paraPermissionPolicyValue.Value = embeddedfaxbase._permissionPolicyValue;
                    cm.Parameters.Add(paraPermissionPolicyValue);

                    var paraIncomingRingVolumeEnabled = cm.CreateParameter();
                    paraIncomingRingVolumeEnabled.ParameterName = "@IncomingRingVolumeEnabled";
                    paraIncomingRingVolumeEnabled.Value = embeddedfaxbase._IncomingRingVolumeEnabled;
                    cm.Parameters.Add(paraIncomingRingVolumeEnabled);

                    var paraIncomingRingVolumeValue = cm.CreateParameter();
                    paraIncomingRingVolumeValue.ParameterName = "@IncomingRingVolumeValue";
                    paraIncomingRingVolumeValue.Value = embeddedfaxbase._IncomingRingVolumeValue;
                    cm.Parameters.Add(paraIncomingRingVolumeValue);

                    var paraOutgoingRingVolumeEnabled = cm.CreateParameter();
                    paraOutgoingRingVolumeEnabled.ParameterName = "@OutgoingRingVolumeEnabled";
                    paraOutgoingRingVolumeEnabled.Value = embeddedfaxbase._OutgoingRingVolumeEnabled;
                    cm.Parameters.Add(paraOutgoingRingVolumeEnabled);

                    var paraOutgoingRingVolumeValue = cm.CreateParameter();
                    paraOutgoingRingVolumeValue.ParameterName = "@OutgoingRingVolumeValue";
                    paraOutgoingRingVolumeValue.Value = embeddedfaxbase._OutgoingRingVolumeValue;
                    cm.Parameters.Add(paraOutgoingRingVolumeValue);

                    // Opens, executes and closes on the same connection. If ExecuteNonQuery
                    // throws, the explicit Close is skipped, but the using blocks still dispose
                    // the command and the connection.
                    cm.Connection.Open();
                    // The affected row count is not checked, and neither _Changed nor IsNew is
                    // updated after the write.
                    cm.ExecuteNonQuery();
                    cm.Connection.Close();
                }
            }
        }

        /// <summary>
        /// This does nothing at this level. It is virtual so that device-backed subclasses can
        /// supply the device read.
        /// </summary>
        protected virtual void LoadFromDevice()
        { }

        /// <summary>
        /// This does nothing at this level. Save calls it when IsPrinter is true, so without an
        /// override, device-bound changes are not written anywhere.
        /// </summary>
        protected virtual void SaveToDevice()
        { }

        /// <summary>
        /// Returns an object even when no row exists: the caller gets defaults, IsNew true and the
        /// requested ID. If several rows match, the last one read wins.
        /// </summary>
        public static EmbeddedFaxBase GetByIdentity(Guid embeddedfaxid)
        {
            // Factory and connection string come from Common on each call, as in SaveToDB.
            DbProviderFactory dbFactory = CWWLib.Common.GetFactoryProvider();
            String connectionString = CWWLib.Common.getDSN();

            // Starts from defaults, so a miss returns this object with the requested ID.
            EmbeddedFaxBase theEmbeddedFax = new EmbeddedFaxBase();
            // The ID is set through the setter, so this placeholder has _Changed true. A found row
            // replaces the placeholder with a freshly read object whose _Changed is false.
            theEmbeddedFax.EmbeddedFaxID = embeddedfaxid;

            using (System.Data.IDbConnection cn = dbFactory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (System.Data.IDbCommand cm = cn.CreateCommand())
                {
                    // select * must return every column that SetFromDataReader reads by name.
                    cm.CommandText = "select * from [NewCSScanServiceEmbeddedFax] where [EmbeddedFaxID] = @EmbeddedFaxID";
                    cm.CommandType = System.Data.CommandType.Text;

                    var paraID111 = cm.CreateParameter();
                    paraID111.ParameterName = "@EmbeddedFaxID";
                    paraID111.Value = embeddedfaxid;
                    cm.Parameters.Add(paraID111);

                    // The command was created from cn, so this opens cn; the using blocks dispose
                    // it.
                    cm.Connection.Open();
                    using (System.Data.IDataReader dr = cm.ExecuteReader())
                    {
                        // Each row read builds a new object. If two rows share this ID, the second
                        // replaces the first.
                        while (dr.Read())
                        {
                            theEmbeddedFax = SetFromDataReader(dr);
                            // IsNew is false only when a row was actually read.
                            theEmbeddedFax._IsNew = false;
                        }
                    }
                    // Runs only when the read completes; on an exception the using blocks still
                    // close the connection.
                    cm.Connection.Close();
                }
            }
            // Never null: either the default object carrying the requested ID, or the last row
            // read with IsNew false and _Changed false.
            return theEmbeddedFax;
        }

        /// <summary>
        /// Loads by policy through a stored procedure. If nothing is returned, PolicyID is kept on
        /// a default object with IsNew true. If several rows come back, the last one wins.
        /// </summary>
        public static EmbeddedFaxBase GetByIdentity(int policyID)
        {
            DbProviderFactory dbFactory = CWWLib.Common.GetFactoryProvider();
            String connectionString = CWWLib.Common.getDSN();

            // Starts from defaults, so a miss returns settings at their declared defaults with
            // IsNew true.
            EmbeddedFaxBase theEmbeddedFax = new EmbeddedFaxBase();
            // The result built from the reader below does not carry this PolicyID. Only the empty
            // default keeps it.
            theEmbeddedFax.PolicyID = policyID;

            using (System.Data.IDbConnection cn = dbFactory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (System.Data.IDbCommand cm = cn.CreateCommand())
                {
                    // The stored procedure's result set must include every column
                    // SetFromDataReader reads, under the same names, since the reader is asked for
                    // each one.
                    cm.CommandText = "Policy_Get_NewCSScanServiceEmbeddedFaxByPolicyID";
                    cm.CommandType = System.Data.CommandType.StoredProcedure;

                    var paraID111 = cm.CreateParameter();
                    paraID111.ParameterName = "@PolicyID";
                    // policyID is sent as given. LoadFromDB reaches this overload only for
                    // positive values, but a direct caller can pass any int.
                    paraID111.Value = policyID;
                    cm.Parameters.Add(paraID111);

                    cm.Connection.Open();
                    using (System.Data.IDataReader dr = cm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The row's EmbeddedFaxID comes with the other columns, which is how
                            // LoadFromDB learns the key on the policy path.
                            theEmbeddedFax = SetFromDataReader(dr);
                            theEmbeddedFax._IsNew = false;
                        }
                    }
                    cm.Connection.Close();
                }
            }
            // Never null: either the default object carrying PolicyID, or the last row read with
            // IsNew false and _Changed false.
            return theEmbeddedFax;
        }

    }
}
#endregion
