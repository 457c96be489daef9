// CWWLib's digital-certificate primitive (not among the files), written from its callers: the certificate request settings; written to the device by SecurityManager.DigitalCertUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>Generated-style base of DigitalCert: a backing field and a change-tracking property per setting.</summary>
    public class DigitalCertBase : ConfigSetBase
    {
        protected bool _Changed;

        public DigitalCertBase() { }

        public DigitalCertBase(Guid id)
        {
            _DigitalCertID = id;
        }

        public DigitalCertBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected string _CountryCode = "";
        [DataMember]
        public virtual string CountryCode
        {
            get { return _CountryCode; }
            set { _Changed = _Changed || !Equals(value, _CountryCode); _CountryCode = value; }
        }

        protected bool _CreateNewEnabled;
        [DataMember]
        public virtual bool CreateNewEnabled
        {
            get { return _CreateNewEnabled; }
            set { _Changed = _Changed || !Equals(value, _CreateNewEnabled); _CreateNewEnabled = value; }
        }

        /// <summary>-1 until a value is set (the certificate page then offers the recommended 370).</summary>
        protected int _DaysValid = -1;
        [DataMember]
        public virtual int DaysValid
        {
            get { return _DaysValid; }
            set { _Changed = _Changed || !Equals(value, _DaysValid); _DaysValid = value; }
        }

        /// <summary>When the device's current certificate was issued and when it expires (read from the device).</summary>
        [DataMember]
        public virtual DateTime IssueDate { get; set; }

        [DataMember]
        public virtual DateTime ExpireDate { get; set; }

        protected Guid _DigitalCertID;
        [DataMember]
        public virtual Guid DigitalCertID
        {
            get { return _DigitalCertID; }
            set { _Changed = _Changed || !Equals(value, _DigitalCertID); _DigitalCertID = value; }
        }

        protected string _EmailAddress = "";
        [DataMember]
        public virtual string EmailAddress
        {
            get { return _EmailAddress; }
            set { _Changed = _Changed || !Equals(value, _EmailAddress); _EmailAddress = value; }
        }

        protected bool _IsEnforce;
        [DataMember]
        public virtual bool IsEnforce
        {
            get { return _IsEnforce; }
            set { _Changed = _Changed || !Equals(value, _IsEnforce); _IsEnforce = value; }
        }

        protected string _Locality = "";
        [DataMember]
        public virtual string Locality
        {
            get { return _Locality; }
            set { _Changed = _Changed || !Equals(value, _Locality); _Locality = value; }
        }

        protected bool _MinEncryptionKeyLengthEnable;
        [DataMember]
        public virtual bool MinEncryptionKeyLengthEnable
        {
            get { return _MinEncryptionKeyLengthEnable; }
            set { _Changed = _Changed || !Equals(value, _MinEncryptionKeyLengthEnable); _MinEncryptionKeyLengthEnable = value; }
        }

        protected int _MinEncryptionKeyLengthValue;
        [DataMember]
        public virtual int MinEncryptionKeyLengthValue
        {
            get { return _MinEncryptionKeyLengthValue; }
            set { _Changed = _Changed || !Equals(value, _MinEncryptionKeyLengthValue); _MinEncryptionKeyLengthValue = value; }
        }

        protected string _OrgName = "";
        [DataMember]
        public virtual string OrgName
        {
            get { return _OrgName; }
            set { _Changed = _Changed || !Equals(value, _OrgName); _OrgName = value; }
        }

        protected string _OrgUnit = "";
        [DataMember]
        public virtual string OrgUnit
        {
            get { return _OrgUnit; }
            set { _Changed = _Changed || !Equals(value, _OrgUnit); _OrgUnit = value; }
        }

        protected string _State = "";
        [DataMember]
        public virtual string State
        {
            get { return _State; }
            set { _Changed = _Changed || !Equals(value, _State); _State = value; }
        }

        /// <summary>Writes the settings to the printer when they changed.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
            _Changed = false;
        }

        public override void Copy()
        {
            _DigitalCertID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(DigitalCert))]
    public class DigitalCert : DigitalCertBase
    {
        private SecurityService _SecurityService;

        public DigitalCert(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public DigitalCert(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public DigitalCert(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        /// <summary>Whether the device offers a digital certificate, and its current certificate's subject and issuer (read from the device).</summary>
        public bool IsSupported { get; set; }

        public string CommonName { get; set; }

        public string CertificationAuthority { get; set; }

        /// <summary>Reads the device's certificate settings and its current certificate.</summary>
        protected override void LoadFromDevice()
        {
            if (SecurityService == null || SecurityService.DigitalCertificateService == null) return;
            DigitalCertificateService service = SecurityService.DigitalCertificateService;
            IsSupported = service.IsSupported;
            if (!IsSupported) return;
            _CountryCode = service.CountryCode;
            _State = service.StateName;
            _Locality = service.Locality;
            _OrgName = service.OrganizationName;
            _OrgUnit = service.OrganizationUnit;
            _EmailAddress = service.EmailAddress;
            _DaysValid = service.DaysOfValidity;
            CommonName = service.CommonName;
            CertificationAuthority = service.CertificationAuthority;
            IssueDate = service.IssueDate;
            ExpireDate = service.ExpireDate;
        }

        protected override void SaveToDevice()
        {
            if (_SecurityService == null)
                _SecurityService = SecurityService;
            ConfigSetApplyResult = SecurityManager.DigitalCertUpdateDevice(this, ref _SecurityService, false, false, Convert.ToInt32(PrinterID));
        }
    }
}
