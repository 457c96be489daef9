// The generated base of ScanToFile (ScanToFile.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IScanToFileBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using System.Transactions;
using Obrefen.CWW.Discovery.ConfigSet;
using Newtonsoft.Json;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanToFileBase : ConfigSetBase, IScanToFileBase
    {
        protected bool _Changed;

        public ScanToFileBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public ScanToFileBase(System.Guid id)
        {
            _ScanToFileID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public ScanToFileBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _ScanToFileID;
        protected int _RepoCnt;
        protected Guid _DefaultRepoID;
        protected Guid _RepoID1;
        protected Guid _RepoID2;
        protected Guid _RepoID3;
        protected Guid _RepoID4;
        protected Guid _RepoID5;
        protected Guid _TemplatePoolID;
        protected bool _LoginSourceEnabled;
        protected int _LoginSourceValue;
        protected bool _JobLogUserNameEnabled;
        protected bool _JobLogUserNameValue;
        protected bool _JobLogDomainEnabled;
        protected bool _JobLogDomainValue;
        protected bool _JobConfirmationSheetEnabled;
        protected int _JobConfirmationSheetValue;
        protected int _ValidationServerCnt;
        protected Guid _DefaultValidationServerID;
        protected Guid _ValidationServer1ID;
        protected Guid _ValidationServer2ID;
        protected Guid _ValidationServer3ID;
        protected Guid _ValidationServer4ID;
        protected Guid _ValidationServer5ID;
        protected bool _DefaultTemplateDisplayEnabled;
        protected int _DefaultTemplateDisplayValue;
        protected bool _DefaultTemplateSelectionEnabled;
        protected int _DefaultTemplateSelectionValue;
        protected bool _AllowManualEntryOfDestEnabled;
        protected bool _AllowManualEntryOfDestValue;
        protected bool _ArithmeticEncodingEnabled;
        protected bool _ArithmeticEncodingValue;
        protected bool _HuffmanEncodingEnabled;
        protected bool _HuffmanEncodingValue;
        protected bool _MRCCompressionEnabled;
        protected bool _MRCCompressionValue;
        protected bool _MRCCompressionFormatEnabled;
        protected int _MRCCompressionFormatValue;
        protected bool _JBIG2ArithmeticEncodingEnabled;
        protected bool _JBIG2ArithmeticEncodingValue;
        protected bool _JBIG2HuffmanEncodingEnabled;
        protected bool _JBIG2HuffmanEncodingValue;

        [DataMember]
        [XmlAttribute]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanToFileID
        {
            get { return _ScanToFileID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanToFileID);
                _ScanToFileID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int RepoCnt
        {
            get { return _RepoCnt; }
            set
            {
                _Changed = _Changed || !Equals(value, _RepoCnt);
                _RepoCnt = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid DefaultRepoID
        {
            get { return _DefaultRepoID; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultRepoID);
                _DefaultRepoID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid RepoID1
        {
            get { return _RepoID1; }
            set
            {
                _Changed = _Changed || !Equals(value, _RepoID1);
                _RepoID1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid RepoID2
        {
            get { return _RepoID2; }
            set
            {
                _Changed = _Changed || !Equals(value, _RepoID2);
                _RepoID2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid RepoID3
        {
            get { return _RepoID3; }
            set
            {
                _Changed = _Changed || !Equals(value, _RepoID3);
                _RepoID3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid RepoID4
        {
            get { return _RepoID4; }
            set
            {
                _Changed = _Changed || !Equals(value, _RepoID4);
                _RepoID4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid RepoID5
        {
            get { return _RepoID5; }
            set
            {
                _Changed = _Changed || !Equals(value, _RepoID5);
                _RepoID5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid TemplatePoolID
        {
            get { return _TemplatePoolID; }
            set
            {
                _Changed = _Changed || !Equals(value, _TemplatePoolID);
                _TemplatePoolID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LoginSourceEnabled
        {
            get { return _LoginSourceEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LoginSourceEnabled);
                _LoginSourceEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LoginSourceValue
        {
            get { return _LoginSourceValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _LoginSourceValue);
                _LoginSourceValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobLogUserNameEnabled
        {
            get { return _JobLogUserNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLogUserNameEnabled);
                _JobLogUserNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobLogUserNameValue
        {
            get { return _JobLogUserNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLogUserNameValue);
                _JobLogUserNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobLogDomainEnabled
        {
            get { return _JobLogDomainEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLogDomainEnabled);
                _JobLogDomainEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobLogDomainValue
        {
            get { return _JobLogDomainValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLogDomainValue);
                _JobLogDomainValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobConfirmationSheetEnabled
        {
            get { return _JobConfirmationSheetEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobConfirmationSheetEnabled);
                _JobConfirmationSheetEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int JobConfirmationSheetValue
        {
            get { return _JobConfirmationSheetValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobConfirmationSheetValue);
                _JobConfirmationSheetValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ValidationServerCnt
        {
            get { return _ValidationServerCnt; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationServerCnt);
                _ValidationServerCnt = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid DefaultValidationServerID
        {
            get { return _DefaultValidationServerID; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultValidationServerID);
                _DefaultValidationServerID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ValidationServer1ID
        {
            get { return _ValidationServer1ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationServer1ID);
                _ValidationServer1ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ValidationServer2ID
        {
            get { return _ValidationServer2ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationServer2ID);
                _ValidationServer2ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ValidationServer3ID
        {
            get { return _ValidationServer3ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationServer3ID);
                _ValidationServer3ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ValidationServer4ID
        {
            get { return _ValidationServer4ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationServer4ID);
                _ValidationServer4ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ValidationServer5ID
        {
            get { return _ValidationServer5ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationServer5ID);
                _ValidationServer5ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DefaultTemplateDisplayEnabled
        {
            get { return _DefaultTemplateDisplayEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultTemplateDisplayEnabled);
                _DefaultTemplateDisplayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DefaultTemplateDisplayValue
        {
            get { return _DefaultTemplateDisplayValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultTemplateDisplayValue);
                _DefaultTemplateDisplayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DefaultTemplateSelectionEnabled
        {
            get { return _DefaultTemplateSelectionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultTemplateSelectionEnabled);
                _DefaultTemplateSelectionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DefaultTemplateSelectionValue
        {
            get { return _DefaultTemplateSelectionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultTemplateSelectionValue);
                _DefaultTemplateSelectionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AllowManualEntryOfDestEnabled
        {
            get { return _AllowManualEntryOfDestEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllowManualEntryOfDestEnabled);
                _AllowManualEntryOfDestEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AllowManualEntryOfDestValue
        {
            get { return _AllowManualEntryOfDestValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllowManualEntryOfDestValue);
                _AllowManualEntryOfDestValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ArithmeticEncodingEnabled
        {
            get { return _ArithmeticEncodingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ArithmeticEncodingEnabled);
                _ArithmeticEncodingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ArithmeticEncodingValue
        {
            get { return _ArithmeticEncodingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ArithmeticEncodingValue);
                _ArithmeticEncodingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HuffmanEncodingEnabled
        {
            get { return _HuffmanEncodingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _HuffmanEncodingEnabled);
                _HuffmanEncodingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HuffmanEncodingValue
        {
            get { return _HuffmanEncodingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _HuffmanEncodingValue);
                _HuffmanEncodingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MRCCompressionEnabled
        {
            get { return _MRCCompressionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MRCCompressionEnabled);
                _MRCCompressionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MRCCompressionValue
        {
            get { return _MRCCompressionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MRCCompressionValue);
                _MRCCompressionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MRCCompressionFormatEnabled
        {
            get { return _MRCCompressionFormatEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MRCCompressionFormatEnabled);
                _MRCCompressionFormatEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MRCCompressionFormatValue
        {
            get { return _MRCCompressionFormatValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MRCCompressionFormatValue);
                _MRCCompressionFormatValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JBIG2ArithmeticEncodingEnabled
        {
            get { return _JBIG2ArithmeticEncodingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JBIG2ArithmeticEncodingEnabled);
                _JBIG2ArithmeticEncodingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JBIG2ArithmeticEncodingValue
        {
            get { return _JBIG2ArithmeticEncodingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JBIG2ArithmeticEncodingValue);
                _JBIG2ArithmeticEncodingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JBIG2HuffmanEncodingEnabled
        {
            get { return _JBIG2HuffmanEncodingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JBIG2HuffmanEncodingEnabled);
                _JBIG2HuffmanEncodingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JBIG2HuffmanEncodingValue
        {
            get { return _JBIG2HuffmanEncodingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JBIG2HuffmanEncodingValue);
                _JBIG2HuffmanEncodingValue = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
