/*
 * Holds one fax-forwarding rule row of the NewCSScanServiceEmbeddedFaxRule table and moves it
 * between the database and memory. Two static GetByIdentity lookups each start from a default
 * object and replace it with one built by SetFromDataReader when a row is read. One looks up by
 * rule id with a text query, the other by policy and rule number through a stored procedure. The
 * constructors call LoadFromDB, which picks one lookup and copies the result's fields into this
 * instance without going through the setters. Save then hands the object either to SaveToDB, which
 * inserts or updates by rule id, or to the empty device hook.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{ 
    /// <summary>
    /// Data record for one fax-forwarding rule. Each setting is a pair: an Enabled flag and a
    /// Value. Change tracking runs through the property setters, and Save writes nothing unless a
    /// tracked change happened.
    /// </summary>
    [DataContract(Name="_DataEmbeddedFaxRuleBase")]
    [XmlRoot("EmbeddedFaxRuleBase")]
    [Serializable]
    public class EmbeddedFaxRuleBase : ConfigurationSet.ConfigSetBase, IEmbeddedFaxRuleBase
    {
	    /// <summary>
	    /// Parameterless constructor for serializers and for the loaders below. Every field keeps
	    /// its declared default and IsNew stays true.
	    /// </summary>
	    public EmbeddedFaxRuleBase()
        {
        }

        /// <summary>
        /// Loads by rule id. PolicyID is not set here, so unless a base class gives it a positive
        /// default, LoadFromDB takes the id path.
        /// </summary>
        public EmbeddedFaxRuleBase(Guid embeddedfaxruleid)
        {
            // Writes the field directly, not through the setter, so this assignment alone does not
            // mark the object changed.
            _EmbeddedFaxRuleID = embeddedfaxruleid;
            // If no row matches, LoadFromDB copies a fresh object's defaults, which carry this
            // same id. IsNew stays true, so a later save inserts a row under this id.
            LoadFromDB(); 
        }

        /// <summary>
        /// Loads by policy and rule number. The stored procedure selects the row, so no rule id is
        /// needed beforehand.
        /// </summary>
        public EmbeddedFaxRuleBase(int policyID, int ruleNumber)
        {
            // PolicyID is set before LoadFromDB because LoadFromDB reads it to choose between the
            // two lookups. Setting it afterwards would leave that choice to whatever value the
            // base class starts with. For example, new EmbeddedFaxRuleBase(7, 2) asks the stored
            // procedure for policy 7, rule 2.
            this.PolicyID = policyID;
            // This goes through the setter, so any number other than -1 sets _Changed. LoadFromDB
            // never clears _Changed, so the object can count as changed right after loading.
            this.RuleNumber = ruleNumber;
            // LoadFromDB takes the policy path only when PolicyID is greater than 0. With zero or
            // a negative PolicyID it looks up the empty rule id instead.
            LoadFromDB();
            // When no row matches, the new rule keeps the given number and gets its own id.
            if (this._IsNew)
            {
                // When no row matches, the policy lookup's default object never had its id set, so
                // LoadFromDB copied Guid.Empty into this field. A fresh id is drawn here. Without
                // it, a later save would key the row on the empty Guid. Both writes here bypass
                // the setters, so they do not change _Changed.
                this._EmbeddedFaxRuleID = Guid.NewGuid();
                // LoadFromDB copied RuleNumber -1 from the default object, and this restores the
                // caller's number. For example, (7, 3) with no matching row ends with RuleNumber
                // 3, a new random id and IsNew true.
                this._RuleNumber = ruleNumber;
            }
        }

        /// <summary>
        /// Set by the setters and never cleared in this class. Once a value really changes, every
        /// later Save call writes again.
        /// </summary>
        protected bool _Changed;
        /// <summary>
        /// Primary key of the stored row. SaveToDB chooses between INSERT and UPDATE by this value
        /// alone, so two instances holding the same id write to the same row.
        /// </summary>
        protected Guid _EmbeddedFaxRuleID;
        /// <summary>
        /// Starts as Guid.Empty. It is written to and read from its own column, and nothing else in
        /// this class uses it.
        /// </summary>
        protected Guid _EntityID;
        /// <summary>
        /// Like EntityID, it is only carried to and from its column. It stays Guid.Empty when it is
        /// never set or when the column is NULL.
        /// </summary>
        protected Guid _FileShareID;
        /// <summary>
        /// Cleared only by the GetByIdentity loaders when a row is read. It is copied across in
        /// LoadFromDB.
        /// </summary>
        protected bool _IsNew = true;
        /// <summary>
        /// -1 marks "not loaded or not assigned". The same default applies to FileFormatTypeValue
        /// and PrintLocalCopyValue.
        /// </summary>
        protected int _RuleNumber = -1;
        /// <summary>
        /// Each setting from here on is an Enabled flag followed by its Value. The class never
        /// checks one against the other, so a Value is saved and loaded even while its flag is
        /// false.
        /// </summary>
        protected bool _RuleNameEnabled = false;
        /// <summary>
        /// The empty string rather than null means a fresh object binds text, not null, for this
        /// parameter in SaveToDB. The same holds for every string Value field below.
        /// </summary>
        protected string _RuleNameValue = "";
        protected bool _FileFormatTypeEnabled = false;
        protected int _FileFormatTypeValue = -1;
        protected bool _PrintLocalCopyEnabled = false;
        protected int _PrintLocalCopyValue = -1;
        /// <summary>
        /// ForwardToEmail has a bool Value, unlike the text and number Values around it, so
        /// SetFromDataReader reads it with a bool cast like the flags.
        /// </summary>
        protected bool _ForwardToEmailEnabled = false;
        protected bool _ForwardToEmailValue = false;
        /// <summary>
        /// Address slots 1 to 5 are separate fields and columns, not a list. An empty or disabled
        /// slot does not affect the other slots anywhere in this class.
        /// </summary>
        protected bool _ForwardToEmailAddress1Enabled = false;
        protected string _ForwardToEmailAddress1Value = "";
        protected bool _ForwardToEmailAddress2Enabled = false;
        protected string _ForwardToEmailAddress2Value = "";
        protected bool _ForwardToEmailAddress3Enabled = false;
        protected string _ForwardToEmailAddress3Value = "";
        protected bool _ForwardToEmailAddress4Enabled = false;
        protected string _ForwardToEmailAddress4Value = "";
        protected bool _ForwardToEmailAddress5Enabled = false;
        protected string _ForwardToEmailAddress5Value = "";
        /// <summary>
        /// Sender address and sender name are stored separately from the recipient slots and from
        /// each other, each with its own flag.
        /// </summary>
        protected bool _ForwardToEmailFromAddressEnabled = false;
        protected string _ForwardToEmailFromAddressValue = "";
        protected bool _ForwardToEmailFromNameEnabled = false;
        protected string _ForwardToEmailFromNameValue = "";
        /// <summary>
        /// Subject, attachment name and message body follow the same flag-plus-text pattern. None
        /// of them is trimmed or length-checked in this class before it is bound.
        /// </summary>
        protected bool _ForwardToEmailSubjectEnabled = false;
        protected string _ForwardToEmailSubjectValue = "";
        protected bool _ForwardToEmailAttachmentNameEnabled = false;
        protected string _ForwardToEmailAttachmentNameValue = "";
        protected bool _ForwardToEmailMessageEnabled = false;
        protected string _ForwardToEmailMessageValue = "";
        /// <summary>
        /// Three signature lines, each enabled on its own and saved in its own column.
        /// </summary>
        protected bool _ForwardToEmailSignature1Enabled = false;
        protected string _ForwardToEmailSignature1Value = "";
        protected bool _ForwardToEmailSignature2Enabled = false;
        protected string _ForwardToEmailSignature2Value = "";
        protected bool _ForwardToEmailSignature3Enabled = false;
        /// <summary>
        /// This closes the 17 Enabled/Value pairs. With the three Guids and RuleNumber they make
        /// the 38 columns that SaveToDB writes. _Changed and _IsNew are never written to the table.
        /// </summary>
        protected string _ForwardToEmailSignature3Value = "";

        /// <summary>
        /// IsNew is not tracked as a change. Setting it alone never makes Save write.
        /// </summary>
        [DataMember]
        public virtual bool IsNew
        {
            get { return this._IsNew; }
            set { this._IsNew = value; }
        }

        /// <summary>
        /// Deserializers assign through these public setters. A deserialized object is therefore
        /// marked changed for every member whose incoming value differs from the field's starting
        /// value, and its next Save writes.
        /// </summary>
        [DataMember, XmlAttribute]
        public virtual Guid EmbeddedFaxRuleID
	    {
		    get{return _EmbeddedFaxRuleID;}
		    set
		    {
                // The OR assignment keeps _Changed sticky. Setting a field back to its old value
                // does not undo an earlier change.
                _Changed |= !value.Equals(this._EmbeddedFaxRuleID);
			    // The store comes after the comparison. Swapping the two lines would compare the
			    // new value with itself and never record a change. Every setter below keeps this
			    // order.
			    _EmbeddedFaxRuleID = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual Guid EntityID
	    {
		    get{return _EntityID;}
		    set
		    {
                // Object.Equals boxes both Guids. The result matches value.Equals.
                _Changed |= !Object.Equals(value, this._EntityID);
			    _EntityID = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual Guid FileShareID
	    {
		    get{return _FileShareID;}
		    set
		    {
                // Example: on a fresh object this field is Guid.Empty, so assigning Guid.Empty
                // leaves _Changed as it was, while assigning any other Guid sets it.
                _Changed |= !Object.Equals(value, this._FileShareID);
			    _FileShareID = value;
		    }
	    }
    	
	    /// <summary>
	    /// Changing RuleNumber after construction does not reload anything. It is sent to the
	    /// database only by Save, and it is used for lookup only inside LoadFromDB when PolicyID is
	    /// positive.
	    /// </summary>
	    [DataMember, XmlAttribute]
        public virtual  int       RuleNumber
	    {
		    get{return _RuleNumber;}
		    set
		    {
                // Example: on a fresh object RuleNumber is -1, so assigning 2 sets _Changed and
                // assigning -1 does not.
                _Changed |= !value.Equals(this._RuleNumber);
			    _RuleNumber = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool RuleNameEnabled
	    {
		    get{return _RuleNameEnabled;}
		    set
		    {
                // Flag setters use bool.Equals. Assigning false to a fresh flag is therefore no
                // change, while assigning true is.
                _Changed |= !value.Equals(this._RuleNameEnabled);
			    _RuleNameEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    RuleNameValue
	    {
		    get{return _RuleNameValue;}
		    set
		    {
                // Setting null, or setting any value over null, also marks the object changed. The
                // same rule holds for every string Value property below.
                _Changed |= !string.Equals(value, this._RuleNameValue); 
			    _RuleNameValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool FileFormatTypeEnabled
	    {
		    get{return _FileFormatTypeEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._FileFormatTypeEnabled);
			    _FileFormatTypeEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual  int       FileFormatTypeValue
	    {
		    get{return _FileFormatTypeValue;}
		    set
		    {
                // The code is saved exactly as given. No range is checked here, so -1 and any
                // other int reach the database unchanged.
                _Changed |= !value.Equals(this._FileFormatTypeValue);
			    _FileFormatTypeValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool PrintLocalCopyEnabled
	    {
		    get{return _PrintLocalCopyEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._PrintLocalCopyEnabled);
			    _PrintLocalCopyEnabled = value;
		    }
	    }
    	
	    /// <summary>
	    /// This Value is an int, not a bool, even though it pairs with a flag. It shares the -1
	    /// starting value with RuleNumber and FileFormatTypeValue.
	    /// </summary>
	    [DataMember, XmlAttribute]
        public virtual  int       PrintLocalCopyValue
	    {
		    get{return _PrintLocalCopyValue;}
		    set
		    {
                _Changed |= !value.Equals(this._PrintLocalCopyValue);
			    _PrintLocalCopyValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailEnabled
	    {
		    get{return _ForwardToEmailEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailEnabled);
			    _ForwardToEmailEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool  ForwardToEmailValue
	    {
		    get{return _ForwardToEmailValue;}
		    set
		    {
                // This compares with bool.Equals like the flags, not with string.Equals like the
                // other Value setters.
                _Changed |= !value.Equals(this._ForwardToEmailValue);
			    _ForwardToEmailValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailAddress1Enabled
	    {
		    get{return _ForwardToEmailAddress1Enabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailAddress1Enabled);
			    _ForwardToEmailAddress1Enabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailAddress1Value
	    {
		    get{return _ForwardToEmailAddress1Value;}
		    set
		    {
                // string.Equals on two strings is ordinal and case-sensitive. Changing only the
                // letter case of an address, or adding a trailing space, counts as a change.
                _Changed |= !string.Equals(value, this._ForwardToEmailAddress1Value); 
			    _ForwardToEmailAddress1Value = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailAddress2Enabled
	    {
		    get{return _ForwardToEmailAddress2Enabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailAddress2Enabled);
			    _ForwardToEmailAddress2Enabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailAddress2Value
	    {
		    get{return _ForwardToEmailAddress2Value;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailAddress2Value); 
			    _ForwardToEmailAddress2Value = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailAddress3Enabled
	    {
		    get{return _ForwardToEmailAddress3Enabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailAddress3Enabled);
			    _ForwardToEmailAddress3Enabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailAddress3Value
	    {
		    get{return _ForwardToEmailAddress3Value;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailAddress3Value); 
			    _ForwardToEmailAddress3Value = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailAddress4Enabled
	    {
		    get{return _ForwardToEmailAddress4Enabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailAddress4Enabled);
			    _ForwardToEmailAddress4Enabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailAddress4Value
	    {
		    get{return _ForwardToEmailAddress4Value;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailAddress4Value); 
			    _ForwardToEmailAddress4Value = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailAddress5Enabled
	    {
		    get{return _ForwardToEmailAddress5Enabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailAddress5Enabled);
			    _ForwardToEmailAddress5Enabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailAddress5Value
	    {
		    get{return _ForwardToEmailAddress5Value;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailAddress5Value); 
			    _ForwardToEmailAddress5Value = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailFromAddressEnabled
	    {
		    get{return _ForwardToEmailFromAddressEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailFromAddressEnabled);
			    _ForwardToEmailFromAddressEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailFromAddressValue
	    {
		    get{return _ForwardToEmailFromAddressValue;}
		    set
		    {
                // The same exact comparison applies here. The text is stored as assigned, with no
                // address format check.
                _Changed |= !string.Equals(value, this._ForwardToEmailFromAddressValue); 
			    _ForwardToEmailFromAddressValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailFromNameEnabled
	    {
		    get{return _ForwardToEmailFromNameEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailFromNameEnabled);
			    _ForwardToEmailFromNameEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailFromNameValue
	    {
		    get{return _ForwardToEmailFromNameValue;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailFromNameValue); 
			    _ForwardToEmailFromNameValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailSubjectEnabled
	    {
		    get{return _ForwardToEmailSubjectEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailSubjectEnabled);
			    _ForwardToEmailSubjectEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailSubjectValue
	    {
		    get{return _ForwardToEmailSubjectValue;}
		    set
		    {
                // The subject is stored exactly as assigned. No length or content check happens
                // before SaveToDB binds it.
                _Changed |= !string.Equals(value, this._ForwardToEmailSubjectValue); 
			    _ForwardToEmailSubjectValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailAttachmentNameEnabled
	    {
		    get{return _ForwardToEmailAttachmentNameEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailAttachmentNameEnabled);
			    _ForwardToEmailAttachmentNameEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailAttachmentNameValue
	    {
		    get{return _ForwardToEmailAttachmentNameValue;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailAttachmentNameValue); 
			    _ForwardToEmailAttachmentNameValue = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailMessageEnabled
	    {
		    get{return _ForwardToEmailMessageEnabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailMessageEnabled);
			    _ForwardToEmailMessageEnabled = value;
		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual string    ForwardToEmailMessageValue
	    {
		    get{return _ForwardToEmailMessageValue;}
		    set
		    {
                _Changed |= !string.Equals(value, this._ForwardToEmailMessageValue); 
			    _ForwardToEmailMessageValue = value;
   		    }
	    }
    	
	    [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailSignature1Enabled
	    {
		    get{return _ForwardToEmailSignature1Enabled;}
		    set
		    {
                _Changed |= !value.Equals(this._ForwardToEmailSignature1Enabled);
			    _ForwardToEmailSignature1Enabled = value;
		    }
	    }

        [DataMember, XmlAttribute]
        public virtual string ForwardToEmailSignature1Value
        {
            get { return _ForwardToEmailSignature1Value; }
            set
            {
                _Changed |= !string.Equals(value, this._ForwardToEmailSignature1Value);
                _ForwardToEmailSignature1Value = value;
            }
        }

        [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailSignature2Enabled
        {
            get { return _ForwardToEmailSignature2Enabled; }
            set
            {
                _Changed |= !value.Equals(this._ForwardToEmailSignature2Enabled);
                _ForwardToEmailSignature2Enabled = value;
            }
        }

        [DataMember, XmlAttribute]
        public virtual string ForwardToEmailSignature2Value
        {
            get { return _ForwardToEmailSignature2Value; }
            set
            {
                _Changed |= !string.Equals(value, this._ForwardToEmailSignature2Value);
                _ForwardToEmailSignature2Value = value;
            }
        }

        [DataMember, XmlAttribute]
        public virtual bool ForwardToEmailSignature3Enabled
        {
            get { return _ForwardToEmailSignature3Enabled; }
            set
            {
                _Changed |= !value.Equals(this._ForwardToEmailSignature3Enabled);
                _ForwardToEmailSignature3Enabled = value;
            }
        }

        [DataMember, XmlAttribute]
        public virtual string ForwardToEmailSignature3Value
        {
            get { return _ForwardToEmailSignature3Value; }
            set
            {
                _Changed |= !string.Equals(value, this._ForwardToEmailSignature3Value);
                _ForwardToEmailSignature3Value = value;
            }
        }

        /// <summary>
        /// Copies the loaded rule into this instance field by field. It writes the fields directly,
        /// so neither _Changed nor the setters are involved. When a property is added, it also
        /// needs a line here, in SetFromDataReader, in both SQL texts and in the parameter list.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            EmbeddedFaxRuleBase embeddedfaxrulebase = null;
            // The policy/rule-number lookup wins whenever PolicyID is positive, even if a rule id
            // is also set.
            if (this.PolicyID > 0)
                embeddedfaxrulebase = EmbeddedFaxRuleBase.GetByIdentity(this.PolicyID, this.RuleNumber);
            else
                embeddedfaxrulebase = EmbeddedFaxRuleBase.GetByIdentity(this._EmbeddedFaxRuleID);
		  
            // Both GetByIdentity overloads always return an object, never null. When no row
            // matches, the copied values are fresh defaults. On the policy path that includes
            // RuleNumber -1, which replaces the number passed to the constructor.
            if(embeddedfaxrulebase != null)
		    {
                // Copying IsNew lets Save's insert-or-update logic know whether a row was found.
                this._IsNew = embeddedfaxrulebase.IsNew;
                // On the rule-id path this copies back the id that was looked up. On the policy
                // path it takes the row's id, or Guid.Empty when no row came back.
                this._EmbeddedFaxRuleID = embeddedfaxrulebase.EmbeddedFaxRuleID;
                this._EntityID = embeddedfaxrulebase.EntityID;
                this._FileShareID = embeddedfaxrulebase.FileShareID;
                // On the rule-id path with no row, -1 is copied here too. The Guid constructor
                // does not restore a number, so such an object keeps RuleNumber -1.
                this._RuleNumber = embeddedfaxrulebase.RuleNumber;
                // The remaining lines copy each Enabled and Value pair. Each line writes its own
                // field, so their order has no effect on the result.
                this._RuleNameEnabled = embeddedfaxrulebase.RuleNameEnabled;
                this._RuleNameValue = embeddedfaxrulebase.RuleNameValue;
                this._FileFormatTypeEnabled = embeddedfaxrulebase.FileFormatTypeEnabled;
                this._FileFormatTypeValue = embeddedfaxrulebase.FileFormatTypeValue;
                this._PrintLocalCopyEnabled = embeddedfaxrulebase.PrintLocalCopyEnabled;
                this._PrintLocalCopyValue = embeddedfaxrulebase.PrintLocalCopyValue;
                this._ForwardToEmailEnabled = embeddedfaxrulebase.ForwardToEmailEnabled;
                this._ForwardToEmailValue = embeddedfaxrulebase.ForwardToEmailValue;
                this._ForwardToEmailAddress1Enabled = embeddedfaxrulebase.ForwardToEmailAddress1Enabled;
                this._ForwardToEmailAddress1Value = embeddedfaxrulebase.ForwardToEmailAddress1Value;
                this._ForwardToEmailAddress2Enabled = embeddedfaxrulebase.ForwardToEmailAddress2Enabled;
                this._ForwardToEmailAddress2Value = embeddedfaxrulebase.ForwardToEmailAddress2Value;
                this._ForwardToEmailAddress3Enabled = embeddedfaxrulebase.ForwardToEmailAddress3Enabled;
                this._ForwardToEmailAddress3Value = embeddedfaxrulebase.ForwardToEmailAddress3Value;
                this._ForwardToEmailAddress4Enabled = embeddedfaxrulebase.ForwardToEmailAddress4Enabled;
                this._ForwardToEmailAddress4Value = embeddedfaxrulebase.ForwardToEmailAddress4Value;
                this._ForwardToEmailAddress5Enabled = embeddedfaxrulebase.ForwardToEmailAddress5Enabled;
                this._ForwardToEmailAddress5Value = embeddedfaxrulebase.ForwardToEmailAddress5Value;
                this._ForwardToEmailFromAddressEnabled = embeddedfaxrulebase.ForwardToEmailFromAddressEnabled;
                this._ForwardToEmailFromAddressValue = embeddedfaxrulebase.ForwardToEmailFromAddressValue;
                this._ForwardToEmailFromNameEnabled = embeddedfaxrulebase.ForwardToEmailFromNameEnabled;
                this._ForwardToEmailFromNameValue = embeddedfaxrulebase.ForwardToEmailFromNameValue;
                this._ForwardToEmailSubjectEnabled = embeddedfaxrulebase.ForwardToEmailSubjectEnabled;
                this._ForwardToEmailSubjectValue = embeddedfaxrulebase.ForwardToEmailSubjectValue;
                this._ForwardToEmailAttachmentNameEnabled = embeddedfaxrulebase.ForwardToEmailAttachmentNameEnabled;
                this._ForwardToEmailAttachmentNameValue = embeddedfaxrulebase.ForwardToEmailAttachmentNameValue;
                this._ForwardToEmailMessageEnabled = embeddedfaxrulebase.ForwardToEmailMessageEnabled;
                this._ForwardToEmailMessageValue = embeddedfaxrulebase.ForwardToEmailMessageValue;
                this._ForwardToEmailSignature1Enabled = embeddedfaxrulebase.ForwardToEmailSignature1Enabled;
                this._ForwardToEmailSignature1Value = embeddedfaxrulebase.ForwardToEmailSignature1Value;
                this._ForwardToEmailSignature2Enabled = embeddedfaxrulebase.ForwardToEmailSignature2Enabled;
                this._ForwardToEmailSignature2Value = embeddedfaxrulebase.ForwardToEmailSignature2Value;
                this._ForwardToEmailSignature3Enabled = embeddedfaxrulebase.ForwardToEmailSignature3Enabled;
                // PolicyID and _Changed are not copied. This instance keeps its own PolicyID and
                // whatever change state its constructor produced.
                this._ForwardToEmailSignature3Value = embeddedfaxrulebase.ForwardToEmailSignature3Value;
            }
        }
        
        /// <summary>
        /// Builds a rule from the current reader row. A DBNull column leaves that field at its
        /// declared default: "" for strings, -1 for ints, false for flags, an empty Guid for ids.
        /// Every column named here must exist in the result set, or the indexer throws. The casts
        /// assume uniqueidentifier, int and bit column types.
        /// </summary>
        protected internal static EmbeddedFaxRuleBase SetFromDataReader(IDataReader dr)
        {
            // IsNew stays true here. Callers set it to false after reading.
            EmbeddedFaxRuleBase embeddedfaxrulebase = new EmbeddedFaxRuleBase();
            // Columns are read by name, so the order of these lines need not match the table's
            // column order. Each column is fetched twice, once for the DBNull test and once for
            // the value.
            if (dr["EmbeddedFaxRuleID"] != DBNull.Value) embeddedfaxrulebase._EmbeddedFaxRuleID = (Guid)dr["EmbeddedFaxRuleID"];
            if (dr["EntityID"] != DBNull.Value) embeddedfaxrulebase._EntityID = (Guid)dr["EntityID"];
            if (dr["FileShareID"] != DBNull.Value) embeddedfaxrulebase._FileShareID = (Guid)dr["FileShareID"];
            // The (int) cast unboxes. A column that comes back as a boxed short or long throws
            // InvalidCastException instead of converting.
            if (dr["RuleNumber"] != DBNull.Value) embeddedfaxrulebase._RuleNumber = (int)dr["RuleNumber"];
            // Flags unbox to bool. A NULL flag column leaves the flag false, the same as a stored
            // false.
            if (dr["RuleNameEnabled"] != DBNull.Value) embeddedfaxrulebase._RuleNameEnabled = (bool)dr["RuleNameEnabled"];
            // ToString turns any non-null column value into text, so a string Value field is never
            // set to null from the database.
            if (dr["RuleNameValue"] != DBNull.Value) embeddedfaxrulebase._RuleNameValue = dr["RuleNameValue"].ToString();
            if (dr["FileFormatTypeEnabled"] != DBNull.Value) embeddedfaxrulebase._FileFormatTypeEnabled = (bool)dr["FileFormatTypeEnabled"];
            // A NULL FileFormatTypeValue leaves -1, the same as never set, so the two cannot be
            // told apart after loading. PrintLocalCopyValue below behaves the same way.
            if (dr["FileFormatTypeValue"] != DBNull.Value) embeddedfaxrulebase._FileFormatTypeValue = (int)dr["FileFormatTypeValue"];
            if (dr["PrintLocalCopyEnabled"] != DBNull.Value) embeddedfaxrulebase._PrintLocalCopyEnabled = (bool)dr["PrintLocalCopyEnabled"];
            if (dr["PrintLocalCopyValue"] != DBNull.Value) embeddedfaxrulebase._PrintLocalCopyValue = (int)dr["PrintLocalCopyValue"];
            if (dr["ForwardToEmailEnabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailEnabled = (bool)dr["ForwardToEmailEnabled"];
            // ForwardToEmailValue is read with a bool cast, matching its bool field, unlike the
            // ToString reads of the text Values.
            if (dr["ForwardToEmailValue"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailValue = (bool)dr["ForwardToEmailValue"];
            if (dr["ForwardToEmailAddress1Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress1Enabled = (bool)dr["ForwardToEmailAddress1Enabled"];
            // A NULL address column leaves "". An empty stored string and a NULL therefore look
            // the same once loaded.
            if (dr["ForwardToEmailAddress1Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress1Value = dr["ForwardToEmailAddress1Value"].ToString();
            if (dr["ForwardToEmailAddress2Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress2Enabled = (bool)dr["ForwardToEmailAddress2Enabled"];
            if (dr["ForwardToEmailAddress2Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress2Value = dr["ForwardToEmailAddress2Value"].ToString();
            if (dr["ForwardToEmailAddress3Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress3Enabled = (bool)dr["ForwardToEmailAddress3Enabled"];
            if (dr["ForwardToEmailAddress3Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress3Value = dr["ForwardToEmailAddress3Value"].ToString();
            if (dr["ForwardToEmailAddress4Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress4Enabled = (bool)dr["ForwardToEmailAddress4Enabled"];
            if (dr["ForwardToEmailAddress4Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress4Value = dr["ForwardToEmailAddress4Value"].ToString();
            if (dr["ForwardToEmailAddress5Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress5Enabled = (bool)dr["ForwardToEmailAddress5Enabled"];
            if (dr["ForwardToEmailAddress5Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAddress5Value = dr["ForwardToEmailAddress5Value"].ToString();
            if (dr["ForwardToEmailFromAddressEnabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailFromAddressEnabled = (bool)dr["ForwardToEmailFromAddressEnabled"];
            if (dr["ForwardToEmailFromAddressValue"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailFromAddressValue = dr["ForwardToEmailFromAddressValue"].ToString();
            if (dr["ForwardToEmailFromNameEnabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailFromNameEnabled = (bool)dr["ForwardToEmailFromNameEnabled"];
            if (dr["ForwardToEmailFromNameValue"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailFromNameValue = dr["ForwardToEmailFromNameValue"].ToString();
            if (dr["ForwardToEmailSubjectEnabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSubjectEnabled = (bool)dr["ForwardToEmailSubjectEnabled"];
            if (dr["ForwardToEmailSubjectValue"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSubjectValue = dr["ForwardToEmailSubjectValue"].ToString();
            if (dr["ForwardToEmailAttachmentNameEnabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAttachmentNameEnabled = (bool)dr["ForwardToEmailAttachmentNameEnabled"];
            if (dr["ForwardToEmailAttachmentNameValue"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailAttachmentNameValue = dr["ForwardToEmailAttachmentNameValue"].ToString();
            if (dr["ForwardToEmailMessageEnabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailMessageEnabled = (bool)dr["ForwardToEmailMessageEnabled"];
            if (dr["ForwardToEmailMessageValue"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailMessageValue = dr["ForwardToEmailMessageValue"].ToString();
            if (dr["ForwardToEmailSignature1Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSignature1Enabled = (bool)dr["ForwardToEmailSignature1Enabled"];
            if (dr["ForwardToEmailSignature1Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSignature1Value = dr["ForwardToEmailSignature1Value"].ToString();
            if (dr["ForwardToEmailSignature2Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSignature2Enabled = (bool)dr["ForwardToEmailSignature2Enabled"];
            if (dr["ForwardToEmailSignature2Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSignature2Value = dr["ForwardToEmailSignature2Value"].ToString();
            if (dr["ForwardToEmailSignature3Enabled"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSignature3Enabled = (bool)dr["ForwardToEmailSignature3Enabled"];
            if (dr["ForwardToEmailSignature3Value"] != DBNull.Value) embeddedfaxrulebase._ForwardToEmailSignature3Value = dr["ForwardToEmailSignature3Value"].ToString();
            // Only fields were written, so the returned object's _Changed is false.
            return embeddedfaxrulebase;
        }

        /// <summary>
        /// Writes only when a tracked change occurred. Unchanged objects, including freshly loaded
        /// ones, are skipped. IsPrinter decides whether the device or the database is the target.
        /// SaveToDevice does nothing in this class.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                // IsPrinter is read at save time. Loading always goes through LoadFromDB and the
                // database, whatever IsPrinter says.
                if (this.IsPrinter)
                    this.SaveToDevice();
                else
                    EmbeddedFaxRuleBase.SaveToDB(this);

            }            
        }

		
	    /// <summary>
	    /// Inserts the row if EmbeddedFaxRuleID is not present and updates it otherwise. The rule
	    /// id is the only key. IsNew is not consulted.
	    /// </summary>
	    protected internal static void SaveToDB(EmbeddedFaxRuleBase embeddedfaxrulebase)
	    {
            // The provider factory and connection string are fetched from Common on every call.
            // Nothing is cached in this class.
            DbProviderFactory dbprovider = Common.GetFactoryProvider();
            string dsn = Common.getDSN();

            // RowExists is read only on the SQL Server Compact path. On other providers it stays
            // false and is ignored.
            bool RowExists = false;
            // The provider is identified by its factory's type name. SQL Server Compact cannot run
            // the IF/BEGIN/END batch used for other providers, so existence is checked first in a
            // separate round trip.
            if (dbprovider.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // The existence check uses its own connection, which is disposed before the write
                // opens a second one.
                using (IDbConnection dbCon = dbprovider.CreateConnection())
                {
                    dbCon.ConnectionString = dsn;
                    using (IDbCommand dbcmd = dbCon.CreateCommand())
                    {
                        // The alias CNT is the name the read loop below looks up.
                        dbcmd.CommandText = "select COUNT([EmbeddedFaxRuleID]) As CNT from [NewCSScanServiceEmbeddedFaxRule] where [EmbeddedFaxRuleID] = @EmbeddedFaxRuleID";

                        dbcmd.CommandType = CommandType.Text;
                        IDbDataParameter EmbeddedFaxRuleID = dbcmd.CreateParameter();
                        EmbeddedFaxRuleID.ParameterName = "@EmbeddedFaxRuleID";
                        // The value is read from the property at save time, so the check looks for
                        // the id the object holds now, not the one it was loaded with.
                        EmbeddedFaxRuleID.Value = embeddedfaxrulebase.EmbeddedFaxRuleID;
                        dbcmd.Parameters.Add(EmbeddedFaxRuleID);

                        // The command's Connection is dbCon from CreateCommand. It must be open
                        // before ExecuteReader runs.
                        dbcmd.Connection.Open();
                        using (IDataReader dr = dbcmd.ExecuteReader())
                        {
                            // COUNT returns a single row. Any count above zero means an update.
                            while (dr.Read())
                                if (Convert.ToInt32(dr["CNT"]) > 0) RowExists = true;
                        }
                        // It is closed explicitly, and the using blocks also dispose the
                        // connection and command when they end.
                        dbcmd.Connection.Close();

                    }
                }
            }

            // Both statements are built in full for every call. Only the part chosen below is
            // sent.
            StringBuilder InsertQuery = new StringBuilder();
            // MixQuery ends up holding the text actually sent, built from one or both of the other
            // two builders.
            StringBuilder UpdateQuery = new StringBuilder();
            StringBuilder MixQuery = new StringBuilder();

            // The table name appears here, in the UPDATE, in both existence checks and in the
            // rule-id lookup, so renaming the table means changing each of them.
            InsertQuery.AppendLine("INSERT INTO [NewCSScanServiceEmbeddedFaxRule] (");	
            InsertQuery.AppendLine("[EmbeddedFaxRuleID],");
            InsertQuery.AppendLine("[EntityID],");
            InsertQuery.AppendLine("[FileShareID],");
            InsertQuery.AppendLine("[RuleNumber],");
            InsertQuery.AppendLine("[RuleNameEnabled],");
            InsertQuery.AppendLine("[RuleNameValue],");
            InsertQuery.AppendLine("[FileFormatTypeEnabled],");
            InsertQuery.AppendLine("[FileFormatTypeValue],");
            InsertQuery.AppendLine("[PrintLocalCopyEnabled],");
            InsertQuery.AppendLine("[PrintLocalCopyValue],");
            InsertQuery.AppendLine("[ForwardToEmailEnabled],");
            InsertQuery.AppendLine("[ForwardToEmailValue],");
            InsertQuery.AppendLine("[ForwardToEmailAddress1Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailAddress1Value],");
            InsertQuery.AppendLine("[ForwardToEmailAddress2Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailAddress2Value],");
            InsertQuery.AppendLine("[ForwardToEmailAddress3Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailAddress3Value],");
            InsertQuery.AppendLine("[ForwardToEmailAddress4Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailAddress4Value],");
            InsertQuery.AppendLine("[ForwardToEmailAddress5Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailAddress5Value],");
            InsertQuery.AppendLine("[ForwardToEmailFromAddressEnabled],");
            InsertQuery.AppendLine("[ForwardToEmailFromAddressValue],");
            InsertQuery.AppendLine("[ForwardToEmailFromNameEnabled],");
            InsertQuery.AppendLine("[ForwardToEmailFromNameValue],");
            InsertQuery.AppendLine("[ForwardToEmailSubjectEnabled],");
            InsertQuery.AppendLine("[ForwardToEmailSubjectValue],");
            InsertQuery.AppendLine("[ForwardToEmailAttachmentNameEnabled],");
            InsertQuery.AppendLine("[ForwardToEmailAttachmentNameValue],");
            InsertQuery.AppendLine("[ForwardToEmailMessageEnabled],");
            InsertQuery.AppendLine("[ForwardToEmailMessageValue],");
            InsertQuery.AppendLine("[ForwardToEmailSignature1Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailSignature1Value],");
            InsertQuery.AppendLine("[ForwardToEmailSignature2Enabled],");
            InsertQuery.AppendLine("[ForwardToEmailSignature2Value],");
            InsertQuery.AppendLine("[ForwardToEmailSignature3Enabled],");
            // The column list and the values list must keep the same order and count. There are 38
            // of each.
            InsertQuery.AppendLine("[ForwardToEmailSignature3Value]");
            // Every @name in this values list needs a parameter of the same name added before
            // execution.
            InsertQuery.AppendLine(") values (");
            InsertQuery.AppendLine("@EmbeddedFaxRuleID,");
            InsertQuery.AppendLine("@EntityID,");
            InsertQuery.AppendLine("@FileShareID,");
            InsertQuery.AppendLine("@RuleNumber,");
            InsertQuery.AppendLine("@RuleNameEnabled,");
            InsertQuery.AppendLine("@RuleNameValue,");
            InsertQuery.AppendLine("@FileFormatTypeEnabled,");
            InsertQuery.AppendLine("@FileFormatTypeValue,");
            InsertQuery.AppendLine("@PrintLocalCopyEnabled,");
            InsertQuery.AppendLine("@PrintLocalCopyValue,");
            InsertQuery.AppendLine("@ForwardToEmailEnabled,");
            InsertQuery.AppendLine("@ForwardToEmailValue,");
            InsertQuery.AppendLine("@ForwardToEmailAddress1Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailAddress1Value,");
            InsertQuery.AppendLine("@ForwardToEmailAddress2Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailAddress2Value,");
            InsertQuery.AppendLine("@ForwardToEmailAddress3Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailAddress3Value,");
            InsertQuery.AppendLine("@ForwardToEmailAddress4Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailAddress4Value,");
            InsertQuery.AppendLine("@ForwardToEmailAddress5Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailAddress5Value,");
            InsertQuery.AppendLine("@ForwardToEmailFromAddressEnabled,");
            InsertQuery.AppendLine("@ForwardToEmailFromAddressValue,");
            InsertQuery.AppendLine("@ForwardToEmailFromNameEnabled,");
            InsertQuery.AppendLine("@ForwardToEmailFromNameValue,");
            InsertQuery.AppendLine("@ForwardToEmailSubjectEnabled,");
            InsertQuery.AppendLine("@ForwardToEmailSubjectValue,");
            InsertQuery.AppendLine("@ForwardToEmailAttachmentNameEnabled,");
            InsertQuery.AppendLine("@ForwardToEmailAttachmentNameValue,");
            InsertQuery.AppendLine("@ForwardToEmailMessageEnabled,");
            InsertQuery.AppendLine("@ForwardToEmailMessageValue,");
            InsertQuery.AppendLine("@ForwardToEmailSignature1Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailSignature1Value,");
            InsertQuery.AppendLine("@ForwardToEmailSignature2Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailSignature2Value,");
            InsertQuery.AppendLine("@ForwardToEmailSignature3Enabled,");
            InsertQuery.AppendLine("@ForwardToEmailSignature3Value");
            InsertQuery.AppendLine(")");
            // The SET list covers the same 38 columns as the INSERT, in the same order.
            UpdateQuery.AppendLine("UPDATE [NewCSScanServiceEmbeddedFaxRule] SET ");
            // The key is reassigned to the same value it is matched on in WHERE, so the row keeps
            // its id.
            UpdateQuery.AppendLine("[EmbeddedFaxRuleID] = @EmbeddedFaxRuleID,");
            UpdateQuery.AppendLine("[EntityID] = @EntityID,");
            UpdateQuery.AppendLine("[FileShareID] = @FileShareID,");
            UpdateQuery.AppendLine("[RuleNumber] = @RuleNumber,");
            UpdateQuery.AppendLine("[RuleNameEnabled] = @RuleNameEnabled,");
            UpdateQuery.AppendLine("[RuleNameValue] = @RuleNameValue,");
            UpdateQuery.AppendLine("[FileFormatTypeEnabled] = @FileFormatTypeEnabled,");
            UpdateQuery.AppendLine("[FileFormatTypeValue] = @FileFormatTypeValue,");
            UpdateQuery.AppendLine("[PrintLocalCopyEnabled] = @PrintLocalCopyEnabled,");
            UpdateQuery.AppendLine("[PrintLocalCopyValue] = @PrintLocalCopyValue,");
            UpdateQuery.AppendLine("[ForwardToEmailEnabled] = @ForwardToEmailEnabled,");
            UpdateQuery.AppendLine("[ForwardToEmailValue] = @ForwardToEmailValue,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress1Enabled] = @ForwardToEmailAddress1Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress1Value] = @ForwardToEmailAddress1Value,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress2Enabled] = @ForwardToEmailAddress2Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress2Value] = @ForwardToEmailAddress2Value,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress3Enabled] = @ForwardToEmailAddress3Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress3Value] = @ForwardToEmailAddress3Value,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress4Enabled] = @ForwardToEmailAddress4Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress4Value] = @ForwardToEmailAddress4Value,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress5Enabled] = @ForwardToEmailAddress5Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailAddress5Value] = @ForwardToEmailAddress5Value,");
            UpdateQuery.AppendLine("[ForwardToEmailFromAddressEnabled] = @ForwardToEmailFromAddressEnabled,");
            UpdateQuery.AppendLine("[ForwardToEmailFromAddressValue] = @ForwardToEmailFromAddressValue,");
            UpdateQuery.AppendLine("[ForwardToEmailFromNameEnabled] = @ForwardToEmailFromNameEnabled,");
            UpdateQuery.AppendLine("[ForwardToEmailFromNameValue] = @ForwardToEmailFromNameValue,");
            UpdateQuery.AppendLine("[ForwardToEmailSubjectEnabled] = @ForwardToEmailSubjectEnabled,");
            UpdateQuery.AppendLine("[ForwardToEmailSubjectValue] = @ForwardToEmailSubjectValue,");
            UpdateQuery.AppendLine("[ForwardToEmailAttachmentNameEnabled] = @ForwardToEmailAttachmentNameEnabled,");
            UpdateQuery.AppendLine("[ForwardToEmailAttachmentNameValue] = @ForwardToEmailAttachmentNameValue,");
            UpdateQuery.AppendLine("[ForwardToEmailMessageEnabled] = @ForwardToEmailMessageEnabled,");
            UpdateQuery.AppendLine("[ForwardToEmailMessageValue] = @ForwardToEmailMessageValue,");
            UpdateQuery.AppendLine("[ForwardToEmailSignature1Enabled] = @ForwardToEmailSignature1Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailSignature1Value] = @ForwardToEmailSignature1Value,");
            UpdateQuery.AppendLine("[ForwardToEmailSignature2Enabled] = @ForwardToEmailSignature2Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailSignature2Value] = @ForwardToEmailSignature2Value,");
            UpdateQuery.AppendLine("[ForwardToEmailSignature3Enabled] = @ForwardToEmailSignature3Enabled,");
            UpdateQuery.AppendLine("[ForwardToEmailSignature3Value] = @ForwardToEmailSignature3Value");
            UpdateQuery.AppendLine("WHERE");
            // Only the rule id restricts the update, so exactly the row with this key is
            // rewritten, or no row at all.
            UpdateQuery.AppendLine("[EmbeddedFaxRuleID] = @EmbeddedFaxRuleID");

            // On SQL Server Compact the choice rests on the earlier count. The check and the write
            // are two separate commands.
            if (dbprovider.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // Example: a count of 1 from the check sets RowExists, so only the UPDATE text is
                // sent. A count of 0 sends only the INSERT.
                if (RowExists == true)
                {
                    MixQuery.AppendLine(UpdateQuery.ToString());
                }
                else
                {
                    MixQuery.AppendLine(InsertQuery.ToString());
                }
            }
            else
            {
                // On other providers the existence check and the write run as one batch, on one
                // round trip.
                MixQuery.AppendLine("if not exists(select [EmbeddedFaxRuleID] from [NewCSScanServiceEmbeddedFaxRule] where [EmbeddedFaxRuleID] = @EmbeddedFaxRuleID)");
                // BEGIN and END wrap each statement so that the IF and ELSE apply to the whole
                // INSERT or UPDATE.
                MixQuery.AppendLine("BEGIN");
                MixQuery.AppendLine(InsertQuery.ToString());
                MixQuery.AppendLine("END");
                // The ELSE branch runs when a row with this id already exists.
                MixQuery.AppendLine("ELSE");
                MixQuery.AppendLine("BEGIN");
                MixQuery.AppendLine(UpdateQuery.ToString());
                MixQuery.AppendLine("END");
            }

             // It is passed as an out argument, so FormatString must assign it, and this initial
             // empty value is never what runs.
             string sqlReady = "";
             // The command text passes through FormatString before it runs. Values are still bound
             // as parameters below, not written into the SQL.
             MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out sqlReady, MixQuery.ToString(), true);
            // A new connection is used for the write. The check connection on the Compact path was
            // already disposed.
            using (IDbConnection dbCon = dbprovider.CreateConnection())
            {
                dbCon.ConnectionString = dsn;
                using (IDbCommand dbcmd = dbCon.CreateCommand())
                {
                    // The command runs sqlReady as produced by FormatString, not the MixQuery text
                    // directly.
                    dbcmd.CommandText = sqlReady;

				    dbcmd.CommandType = CommandType.Text;
                    
				    // Parameters are matched by name, so their order here does not have to follow
				    // the SQL text. Each @name used in either statement needs exactly one
				    // parameter. A null string value throws when the command runs, because
				    // parameters need DBNull rather than null.
				    IDbDataParameter EmbeddedFaxRuleID = dbcmd.CreateParameter();
				    EmbeddedFaxRuleID.ParameterName = "@EmbeddedFaxRuleID";
                    // One parameter serves every @EmbeddedFaxRuleID in the batch: the existence
                    // check, the INSERT value, the SET and the WHERE. Because the id is read at
                    // save time, changing EmbeddedFaxRuleID after loading makes Save insert a row
                    // under the new id and leave the old row in place.
                    EmbeddedFaxRuleID.Value = embeddedfaxrulebase.EmbeddedFaxRuleID;
				    dbcmd.Parameters.Add(EmbeddedFaxRuleID);
				    IDbDataParameter EntityID = dbcmd.CreateParameter();
				    EntityID.ParameterName = "@EntityID";
                    EntityID.Value = embeddedfaxrulebase.EntityID;
				    dbcmd.Parameters.Add(EntityID);
				    IDbDataParameter FileShareID = dbcmd.CreateParameter();
				    FileShareID.ParameterName = "@FileShareID";
                    FileShareID.Value = embeddedfaxrulebase.FileShareID;
				    dbcmd.Parameters.Add(FileShareID);
				    IDbDataParameter RuleNumber = dbcmd.CreateParameter();
				    RuleNumber.ParameterName = "@RuleNumber";
                    // RuleNumber is saved even when it is still -1.
                    RuleNumber.Value = embeddedfaxrulebase.RuleNumber;
				    dbcmd.Parameters.Add(RuleNumber);
				    IDbDataParameter RuleNameEnabled = dbcmd.CreateParameter();
				    RuleNameEnabled.ParameterName = "@RuleNameEnabled";
                    RuleNameEnabled.Value = embeddedfaxrulebase.RuleNameEnabled;
				    dbcmd.Parameters.Add(RuleNameEnabled);
				    IDbDataParameter RuleNameValue = dbcmd.CreateParameter();
				    RuleNameValue.ParameterName = "@RuleNameValue";
                    RuleNameValue.Value = embeddedfaxrulebase.RuleNameValue;
				    dbcmd.Parameters.Add(RuleNameValue);
				    IDbDataParameter FileFormatTypeEnabled = dbcmd.CreateParameter();
				    FileFormatTypeEnabled.ParameterName = "@FileFormatTypeEnabled";
                    FileFormatTypeEnabled.Value = embeddedfaxrulebase.FileFormatTypeEnabled;
				    dbcmd.Parameters.Add(FileFormatTypeEnabled);
				    IDbDataParameter FileFormatTypeValue = dbcmd.CreateParameter();
				    FileFormatTypeValue.ParameterName = "@FileFormatTypeValue";
                    FileFormatTypeValue.Value = embeddedfaxrulebase.FileFormatTypeValue;
				    dbcmd.Parameters.Add(FileFormatTypeValue);
				    IDbDataParameter PrintLocalCopyEnabled = dbcmd.CreateParameter();
				    PrintLocalCopyEnabled.ParameterName = "@PrintLocalCopyEnabled";
                    PrintLocalCopyEnabled.Value = embeddedfaxrulebase.PrintLocalCopyEnabled;
				    dbcmd.Parameters.Add(PrintLocalCopyEnabled);
				    IDbDataParameter PrintLocalCopyValue = dbcmd.CreateParameter();
				    PrintLocalCopyValue.ParameterName = "@PrintLocalCopyValue";
                    PrintLocalCopyValue.Value = embeddedfaxrulebase.PrintLocalCopyValue;
				    dbcmd.Parameters.Add(PrintLocalCopyValue);
				    IDbDataParameter ForwardToEmailEnabled = dbcmd.CreateParameter();
				    ForwardToEmailEnabled.ParameterName = "@ForwardToEmailEnabled";
                    ForwardToEmailEnabled.Value = embeddedfaxrulebase.ForwardToEmailEnabled;
				    dbcmd.Parameters.Add(ForwardToEmailEnabled);
				    IDbDataParameter ForwardToEmailValue = dbcmd.CreateParameter();
				    ForwardToEmailValue.ParameterName = "@ForwardToEmailValue";
                    // ForwardToEmailValue is bound as a bool, like the flags around it.
                    ForwardToEmailValue.Value = embeddedfaxrulebase.ForwardToEmailValue;
				    dbcmd.Parameters.Add(ForwardToEmailValue);
				    IDbDataParameter ForwardToEmailAddress1Enabled = dbcmd.CreateParameter();
				    ForwardToEmailAddress1Enabled.ParameterName = "@ForwardToEmailAddress1Enabled";
                    ForwardToEmailAddress1Enabled.Value = embeddedfaxrulebase.ForwardToEmailAddress1Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailAddress1Enabled);
				    IDbDataParameter ForwardToEmailAddress1Value = dbcmd.CreateParameter();
				    ForwardToEmailAddress1Value.ParameterName = "@ForwardToEmailAddress1Value";
                    ForwardToEmailAddress1Value.Value = embeddedfaxrulebase.ForwardToEmailAddress1Value;
				    dbcmd.Parameters.Add(ForwardToEmailAddress1Value);
				    IDbDataParameter ForwardToEmailAddress2Enabled = dbcmd.CreateParameter();
				    ForwardToEmailAddress2Enabled.ParameterName = "@ForwardToEmailAddress2Enabled";
                    ForwardToEmailAddress2Enabled.Value = embeddedfaxrulebase.ForwardToEmailAddress2Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailAddress2Enabled);
				    IDbDataParameter ForwardToEmailAddress2Value = dbcmd.CreateParameter();
				    ForwardToEmailAddress2Value.ParameterName = "@ForwardToEmailAddress2Value";
                    ForwardToEmailAddress2Value.Value = embeddedfaxrulebase.ForwardToEmailAddress2Value;
				    dbcmd.Parameters.Add(ForwardToEmailAddress2Value);
				    IDbDataParameter ForwardToEmailAddress3Enabled = dbcmd.CreateParameter();
				    ForwardToEmailAddress3Enabled.ParameterName = "@ForwardToEmailAddress3Enabled";
                    ForwardToEmailAddress3Enabled.Value = embeddedfaxrulebase.ForwardToEmailAddress3Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailAddress3Enabled);
				    IDbDataParameter ForwardToEmailAddress3Value = dbcmd.CreateParameter();
				    ForwardToEmailAddress3Value.ParameterName = "@ForwardToEmailAddress3Value";
                    ForwardToEmailAddress3Value.Value = embeddedfaxrulebase.ForwardToEmailAddress3Value;
				    dbcmd.Parameters.Add(ForwardToEmailAddress3Value);
				    IDbDataParameter ForwardToEmailAddress4Enabled = dbcmd.CreateParameter();
				    ForwardToEmailAddress4Enabled.ParameterName = "@ForwardToEmailAddress4Enabled";
                    ForwardToEmailAddress4Enabled.Value = embeddedfaxrulebase.ForwardToEmailAddress4Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailAddress4Enabled);
				    IDbDataParameter ForwardToEmailAddress4Value = dbcmd.CreateParameter();
				    ForwardToEmailAddress4Value.ParameterName = "@ForwardToEmailAddress4Value";
                    ForwardToEmailAddress4Value.Value = embeddedfaxrulebase.ForwardToEmailAddress4Value;
				    dbcmd.Parameters.Add(ForwardToEmailAddress4Value);
				    IDbDataParameter ForwardToEmailAddress5Enabled = dbcmd.CreateParameter();
				    ForwardToEmailAddress5Enabled.ParameterName = "@ForwardToEmailAddress5Enabled";
                    ForwardToEmailAddress5Enabled.Value = embeddedfaxrulebase.ForwardToEmailAddress5Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailAddress5Enabled);
				    IDbDataParameter ForwardToEmailAddress5Value = dbcmd.CreateParameter();
				    ForwardToEmailAddress5Value.ParameterName = "@ForwardToEmailAddress5Value";
                    ForwardToEmailAddress5Value.Value = embeddedfaxrulebase.ForwardToEmailAddress5Value;
				    dbcmd.Parameters.Add(ForwardToEmailAddress5Value);
				    IDbDataParameter ForwardToEmailFromAddressEnabled = dbcmd.CreateParameter();
				    ForwardToEmailFromAddressEnabled.ParameterName = "@ForwardToEmailFromAddressEnabled";
                    ForwardToEmailFromAddressEnabled.Value = embeddedfaxrulebase.ForwardToEmailFromAddressEnabled;
				    dbcmd.Parameters.Add(ForwardToEmailFromAddressEnabled);
				    IDbDataParameter ForwardToEmailFromAddressValue = dbcmd.CreateParameter();
				    ForwardToEmailFromAddressValue.ParameterName = "@ForwardToEmailFromAddressValue";
                    ForwardToEmailFromAddressValue.Value = embeddedfaxrulebase.ForwardToEmailFromAddressValue;
				    dbcmd.Parameters.Add(ForwardToEmailFromAddressValue);
				    IDbDataParameter ForwardToEmailFromNameEnabled = dbcmd.CreateParameter();
				    ForwardToEmailFromNameEnabled.ParameterName = "@ForwardToEmailFromNameEnabled";
                    ForwardToEmailFromNameEnabled.Value = embeddedfaxrulebase.ForwardToEmailFromNameEnabled;
				    dbcmd.Parameters.Add(ForwardToEmailFromNameEnabled);
				    IDbDataParameter ForwardToEmailFromNameValue = dbcmd.CreateParameter();
				    ForwardToEmailFromNameValue.ParameterName = "@ForwardToEmailFromNameValue";
                    ForwardToEmailFromNameValue.Value = embeddedfaxrulebase.ForwardToEmailFromNameValue;
				    dbcmd.Parameters.Add(ForwardToEmailFromNameValue);
				    IDbDataParameter ForwardToEmailSubjectEnabled = dbcmd.CreateParameter();
				    ForwardToEmailSubjectEnabled.ParameterName = "@ForwardToEmailSubjectEnabled";
                    ForwardToEmailSubjectEnabled.Value = embeddedfaxrulebase.ForwardToEmailSubjectEnabled;
				    dbcmd.Parameters.Add(ForwardToEmailSubjectEnabled);
				    IDbDataParameter ForwardToEmailSubjectValue = dbcmd.CreateParameter();
				    ForwardToEmailSubjectValue.ParameterName = "@ForwardToEmailSubjectValue";
                    ForwardToEmailSubjectValue.Value = embeddedfaxrulebase.ForwardToEmailSubjectValue;
				    dbcmd.Parameters.Add(ForwardToEmailSubjectValue);
				    IDbDataParameter ForwardToEmailAttachmentNameEnabled = dbcmd.CreateParameter();
				    ForwardToEmailAttachmentNameEnabled.ParameterName = "@ForwardToEmailAttachmentNameEnabled";
                    ForwardToEmailAttachmentNameEnabled.Value = embeddedfaxrulebase.ForwardToEmailAttachmentNameEnabled;
				    dbcmd.Parameters.Add(ForwardToEmailAttachmentNameEnabled);
				    IDbDataParameter ForwardToEmailAttachmentNameValue = dbcmd.CreateParameter();
				    ForwardToEmailAttachmentNameValue.ParameterName = "@ForwardToEmailAttachmentNameValue";
                    ForwardToEmailAttachmentNameValue.Value = embeddedfaxrulebase.ForwardToEmailAttachmentNameValue;
				    dbcmd.Parameters.Add(ForwardToEmailAttachmentNameValue);
				    IDbDataParameter ForwardToEmailMessageEnabled = dbcmd.CreateParameter();
				    ForwardToEmailMessageEnabled.ParameterName = "@ForwardToEmailMessageEnabled";
                    ForwardToEmailMessageEnabled.Value = embeddedfaxrulebase.ForwardToEmailMessageEnabled;
				    dbcmd.Parameters.Add(ForwardToEmailMessageEnabled);
				    IDbDataParameter ForwardToEmailMessageValue = dbcmd.CreateParameter();
				    ForwardToEmailMessageValue.ParameterName = "@ForwardToEmailMessageValue";
                    ForwardToEmailMessageValue.Value = embeddedfaxrulebase.ForwardToEmailMessageValue;
				    dbcmd.Parameters.Add(ForwardToEmailMessageValue);
				    IDbDataParameter ForwardToEmailSignature1Enabled = dbcmd.CreateParameter();
				    ForwardToEmailSignature1Enabled.ParameterName = "@ForwardToEmailSignature1Enabled";
                    ForwardToEmailSignature1Enabled.Value = embeddedfaxrulebase.ForwardToEmailSignature1Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailSignature1Enabled);
				    IDbDataParameter ForwardToEmailSignature1Value = dbcmd.CreateParameter();
				    ForwardToEmailSignature1Value.ParameterName = "@ForwardToEmailSignature1Value";
                    ForwardToEmailSignature1Value.Value = embeddedfaxrulebase.ForwardToEmailSignature1Value;
				    dbcmd.Parameters.Add(ForwardToEmailSignature1Value);
				    IDbDataParameter ForwardToEmailSignature2Enabled = dbcmd.CreateParameter();
				    ForwardToEmailSignature2Enabled.ParameterName = "@ForwardToEmailSignature2Enabled";
                    ForwardToEmailSignature2Enabled.Value = embeddedfaxrulebase.ForwardToEmailSignature2Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailSignature2Enabled);
				    IDbDataParameter ForwardToEmailSignature2Value = dbcmd.CreateParameter();
				    ForwardToEmailSignature2Value.ParameterName = "@ForwardToEmailSignature2Value";
                    ForwardToEmailSignature2Value.Value = embeddedfaxrulebase.ForwardToEmailSignature2Value;
				    dbcmd.Parameters.Add(ForwardToEmailSignature2Value);
				    IDbDataParameter ForwardToEmailSignature3Enabled = dbcmd.CreateParameter();
				    ForwardToEmailSignature3Enabled.ParameterName = "@ForwardToEmailSignature3Enabled";
                    ForwardToEmailSignature3Enabled.Value = embeddedfaxrulebase.ForwardToEmailSignature3Enabled;
				    dbcmd.Parameters.Add(ForwardToEmailSignature3Enabled);
				    IDbDataParameter ForwardToEmailSignature3Value = dbcmd.CreateParameter();
				    ForwardToEmailSignature3Value.ParameterName = "@ForwardToEmailSignature3Value";
                    ForwardToEmailSignature3Value.Value = embeddedfaxrulebase.ForwardToEmailSignature3Value;
				    dbcmd.Parameters.Add(ForwardToEmailSignature3Value);

                    // No transaction is used. A failure leaves whatever the single statement
                    // committed, and _Changed stays true, so a later Save retries.
                    dbcmd.Connection.Open();
                    // The affected-row count that ExecuteNonQuery returns is not checked.
                    dbcmd.ExecuteNonQuery();

                    // It is closed explicitly before the using blocks dispose the command and
                    // connection.
                    dbcmd.Connection.Close();

                }
            }
	    }
	    
        /// <summary>
        /// Empty hooks for device-backed configurations. Subclasses override them. Save calls
        /// SaveToDevice when IsPrinter is true.
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }

        /// <summary>
        /// Unless a subclass overrides it, Save on an object with IsPrinter true returns without
        /// storing anything.
        /// </summary>
        protected virtual void SaveToDevice()
        {
        }

        /// <summary>
        /// Returns a new instance, never null. If no row matches, it is a default object with this
        /// id set and IsNew true. The id goes through the setter, so that default object is marked
        /// changed.
        /// </summary>
        public static EmbeddedFaxRuleBase GetByIdentity(Guid embeddedfaxruleid)
	    {
            // Provider and connection string come from Common, as in SaveToDB.
            DbProviderFactory dbprovider = Common.GetFactoryProvider();
            string dsn = Common.getDSN();
		  // This default object is returned when no row matches.
		  EmbeddedFaxRuleBase embeddedfaxrule = new EmbeddedFaxRuleBase();
		  // The id goes through the setter, so this default object is marked changed unless the id
		  // equals the field's starting Guid.Empty. Example: looking up Guid.Empty returns a
		  // default object whose _Changed is false.
		  embeddedfaxrule.EmbeddedFaxRuleID = embeddedfaxruleid;

            using (IDbConnection dbCon = dbprovider.CreateConnection())
            {
                dbCon.ConnectionString = dsn;
                using (IDbCommand dbcmd = dbCon.CreateCommand())
                {
                    // select * returns whatever columns the table has. SetFromDataReader needs at
                    // least the 38 it names, and any extra columns are ignored.
                    dbcmd.CommandText = "select * from [NewCSScanServiceEmbeddedFaxRule] where [EmbeddedFaxRuleID] = @EmbeddedFaxRuleID";

				    dbcmd.CommandType = CommandType.Text;
				    IDbDataParameter EmbeddedFaxRuleID = dbcmd.CreateParameter();
				    EmbeddedFaxRuleID.ParameterName = "@EmbeddedFaxRuleID";
				    // The raw argument is bound here, which holds the same value as the default
				    // object's property.
				    EmbeddedFaxRuleID.Value = embeddedfaxruleid;
				    dbcmd.Parameters.Add(EmbeddedFaxRuleID);

                    dbcmd.Connection.Open();
                    using (IDataReader dr = dbcmd.ExecuteReader())
                    {
                        // The id is the key, so at most one row is expected. If several came back,
                        // the last one read would win.
                        while (dr.Read())
                        {
                            // This replaces the default object entirely. The replacement was built
                            // through fields only, so its _Changed is false, unlike the default
                            // object it replaces.
                            embeddedfaxrule = SetFromDataReader(dr);
                            // SetFromDataReader leaves IsNew true, so it is cleared here to mark
                            // the row as stored.
                            embeddedfaxrule._IsNew = false;
                        }
                    }
                    // It is closed explicitly inside the using blocks, as in SaveToDB.
                    dbcmd.Connection.Close();

                }
            }
		    // The result is either a loaded row with IsNew false or the default object with IsNew
		    // true, and callers tell the two apart by IsNew.
		    return embeddedfaxrule;
	    }

        /// <summary>
        /// Looks up the rule through a stored procedure by policy and rule number. The procedure's
        /// result columns must include every column that SetFromDataReader reads.
        /// </summary>
        public static EmbeddedFaxRuleBase GetByIdentity(int policyID, int ruleNumber)
        {
            DbProviderFactory dbprovider = Common.GetFactoryProvider();
            string dsn = Common.getDSN();
            // This default object is returned when the procedure yields no rows.
            EmbeddedFaxRuleBase embeddedfaxrulebase = new EmbeddedFaxRuleBase();
            // PolicyID is set only on the default object. A loaded row replaces this object, and
            // PolicyID is not among the columns SetFromDataReader reads.
            embeddedfaxrulebase.PolicyID = policyID;

            using (IDbConnection dbCon = dbprovider.CreateConnection())
            {
                dbCon.ConnectionString = dsn;
                using (IDbCommand dbcmd = dbCon.CreateCommand())
                {
                    // This is a stored procedure name. The procedure, not this code, decides how
                    // policy and rule number pick a row.
                    dbcmd.CommandText = "Policy_Get_NewCSScanServiceEmbeddedFaxForwardingRuleByPolicyID";

                    // With StoredProcedure the command text is taken as a procedure name. The two
                    // parameters are passed by name, so they must match the procedure's parameter
                    // names.
                    dbcmd.CommandType = CommandType.StoredProcedure;
                    IDbDataParameter PolicyID = dbcmd.CreateParameter();
                    PolicyID.ParameterName = "@PolicyID";
                    PolicyID.Value = policyID;
                    dbcmd.Parameters.Add(PolicyID);

                    IDbDataParameter RuleNumber = dbcmd.CreateParameter();
                    RuleNumber.ParameterName = "@RuleNumber";
                    // The rule number is passed through as given. A value of -1 or 0 is not
                    // rejected here.
                    RuleNumber.Value = ruleNumber;
                    dbcmd.Parameters.Add(RuleNumber);

                    dbcmd.Connection.Open();
                    using (IDataReader dr = dbcmd.ExecuteReader())
                    {
                        // If the procedure returns several rows, the last one read wins. If it
                        // returns none, the default object comes back with IsNew true and
                        // RuleNumber -1.
                        while (dr.Read())
                        {
                            embeddedfaxrulebase = SetFromDataReader(dr);
                            embeddedfaxrulebase._IsNew = false;
                        }
                    }
                    // It is closed explicitly inside the using blocks, as in the rule-id lookup.
                    dbcmd.Connection.Close();

                }

            }
            // The result is never null. LoadFromDB relies on IsNew from this object to tell a
            // found rule from the default.
            return embeddedfaxrulebase;
        }
    }
}
