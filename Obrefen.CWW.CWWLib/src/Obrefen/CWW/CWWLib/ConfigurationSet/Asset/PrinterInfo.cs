// CWWLib's printer-info primitive (not among the files), written from its callers: location, contact and support numbers; written to the device by AssetManager.PrinterInfoUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>Generated-style base of PrinterInfo: a backing field and a change-tracking property per setting.</summary>
    public class PrinterInfoBase : ConfigSetBase
    {
        protected bool _Changed;

        public PrinterInfoBase() { }

        public PrinterInfoBase(Guid id)
        {
            _PrinterInfoID = id;
        }

        public PrinterInfoBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected Boolean _IsNew;
        [DataMember]
        public virtual Boolean IsNew
        {
            get { return _IsNew; }
            set { _Changed = _Changed || !Equals(value, _IsNew); _IsNew = value; }
        }

        protected Guid _PrinterInfoID;
        [DataMember]
        public virtual Guid PrinterInfoID
        {
            get { return _PrinterInfoID; }
            set { _Changed = _Changed || !Equals(value, _PrinterInfoID); _PrinterInfoID = value; }
        }

        protected Boolean _PrinterLocationEnabled;
        [DataMember]
        public virtual Boolean PrinterLocationEnabled
        {
            get { return _PrinterLocationEnabled; }
            set { _Changed = _Changed || !Equals(value, _PrinterLocationEnabled); _PrinterLocationEnabled = value; }
        }

        protected String _PrinterLocationValue = "";
        [DataMember]
        public virtual String PrinterLocationValue
        {
            get { return _PrinterLocationValue; }
            set { _Changed = _Changed || !Equals(value, _PrinterLocationValue); _PrinterLocationValue = value; }
        }

        protected Boolean _SystemContactEnabled;
        [DataMember]
        public virtual Boolean SystemContactEnabled
        {
            get { return _SystemContactEnabled; }
            set { _Changed = _Changed || !Equals(value, _SystemContactEnabled); _SystemContactEnabled = value; }
        }

        protected String _SystemContactValue = "";
        [DataMember]
        public virtual String SystemContactValue
        {
            get { return _SystemContactValue; }
            set { _Changed = _Changed || !Equals(value, _SystemContactValue); _SystemContactValue = value; }
        }

        protected Int32 _SecurePrintAccountingEnabled;
        [DataMember]
        public virtual Int32 SecurePrintAccountingEnabled
        {
            get { return _SecurePrintAccountingEnabled; }
            set { _Changed = _Changed || !Equals(value, _SecurePrintAccountingEnabled); _SecurePrintAccountingEnabled = value; }
        }

        protected Boolean _IsSecurePrintAccountingEnabled;
        [DataMember]
        public virtual Boolean IsSecurePrintAccountingEnabled
        {
            get { return _IsSecurePrintAccountingEnabled; }
            set { _Changed = _Changed || !Equals(value, _IsSecurePrintAccountingEnabled); _IsSecurePrintAccountingEnabled = value; }
        }

        protected Boolean _CustomerSupportPhoneNumberEnabled;
        [DataMember]
        public virtual Boolean CustomerSupportPhoneNumberEnabled
        {
            get { return _CustomerSupportPhoneNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _CustomerSupportPhoneNumberEnabled); _CustomerSupportPhoneNumberEnabled = value; }
        }

        protected String _CustomerSupportPhoneNumberValue = "";
        [DataMember]
        public virtual String CustomerSupportPhoneNumberValue
        {
            get { return _CustomerSupportPhoneNumberValue; }
            set { _Changed = _Changed || !Equals(value, _CustomerSupportPhoneNumberValue); _CustomerSupportPhoneNumberValue = value; }
        }

        protected Boolean _ServicePhoneNumberEnabled;
        [DataMember]
        public virtual Boolean ServicePhoneNumberEnabled
        {
            get { return _ServicePhoneNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _ServicePhoneNumberEnabled); _ServicePhoneNumberEnabled = value; }
        }

        protected String _ServicePhoneNumberValue = "";
        [DataMember]
        public virtual String ServicePhoneNumberValue
        {
            get { return _ServicePhoneNumberValue; }
            set { _Changed = _Changed || !Equals(value, _ServicePhoneNumberValue); _ServicePhoneNumberValue = value; }
        }

        protected Boolean _SuppliesPhoneNumberEnabled;
        [DataMember]
        public virtual Boolean SuppliesPhoneNumberEnabled
        {
            get { return _SuppliesPhoneNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _SuppliesPhoneNumberEnabled); _SuppliesPhoneNumberEnabled = value; }
        }

        protected String _SuppliesPhoneNumberValue = "";
        [DataMember]
        public virtual String SuppliesPhoneNumberValue
        {
            get { return _SuppliesPhoneNumberValue; }
            set { _Changed = _Changed || !Equals(value, _SuppliesPhoneNumberValue); _SuppliesPhoneNumberValue = value; }
        }

        protected bool _SystemNameEnabled;
        [DataMember]
        public virtual bool SystemNameEnabled
        {
            get { return _SystemNameEnabled; }
            set { _Changed = _Changed || !Equals(value, _SystemNameEnabled); _SystemNameEnabled = value; }
        }

        protected string _SystemNameValue = "";
        [DataMember]
        public virtual string SystemNameValue
        {
            get { return _SystemNameValue; }
            set { _Changed = _Changed || !Equals(value, _SystemNameValue); _SystemNameValue = value; }
        }

        protected bool _SerialNumberEnabled;
        [DataMember]
        public virtual bool SerialNumberEnabled
        {
            get { return _SerialNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _SerialNumberEnabled); _SerialNumberEnabled = value; }
        }

        protected string _SerialNumberValue = "";
        [DataMember]
        public virtual string SerialNumberValue
        {
            get { return _SerialNumberValue; }
            set { _Changed = _Changed || !Equals(value, _SerialNumberValue); _SerialNumberValue = value; }
        }

        protected bool _FirmwareLevelEnabled;
        [DataMember]
        public virtual bool FirmwareLevelEnabled
        {
            get { return _FirmwareLevelEnabled; }
            set { _Changed = _Changed || !Equals(value, _FirmwareLevelEnabled); _FirmwareLevelEnabled = value; }
        }

        protected string _FirmwareLevelValue = "";
        [DataMember]
        public virtual string FirmwareLevelValue
        {
            get { return _FirmwareLevelValue; }
            set { _Changed = _Changed || !Equals(value, _FirmwareLevelValue); _FirmwareLevelValue = value; }
        }

        protected bool _CustomerAssetNumberEnabled;
        [DataMember]
        public virtual bool CustomerAssetNumberEnabled
        {
            get { return _CustomerAssetNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _CustomerAssetNumberEnabled); _CustomerAssetNumberEnabled = value; }
        }

        protected string _CustomerAssetNumberValue = "";
        [DataMember]
        public virtual string CustomerAssetNumberValue
        {
            get { return _CustomerAssetNumberValue; }
            set { _Changed = _Changed || !Equals(value, _CustomerAssetNumberValue); _CustomerAssetNumberValue = value; }
        }

        protected bool _ObrefenAssetNumberEnabled;
        [DataMember]
        public virtual bool ObrefenAssetNumberEnabled
        {
            get { return _ObrefenAssetNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _ObrefenAssetNumberEnabled); _ObrefenAssetNumberEnabled = value; }
        }

        protected string _ObrefenAssetNumberValue = "";
        [DataMember]
        public virtual string ObrefenAssetNumberValue
        {
            get { return _ObrefenAssetNumberValue; }
            set { _Changed = _Changed || !Equals(value, _ObrefenAssetNumberValue); _ObrefenAssetNumberValue = value; }
        }

        protected string _PrinterModelValue = "";
        [DataMember]
        public virtual string PrinterModelValue
        {
            get { return _PrinterModelValue; }
            set { _Changed = _Changed || !Equals(value, _PrinterModelValue); _PrinterModelValue = value; }
        }

        protected string _ManufacturerValue = "";
        [DataMember]
        public virtual string ManufacturerValue
        {
            get { return _ManufacturerValue; }
            set { _Changed = _Changed || !Equals(value, _ManufacturerValue); _ManufacturerValue = value; }
        }

        protected bool _PrinterModelEnabled;
        [DataMember]
        public virtual bool PrinterModelEnabled
        {
            get { return _PrinterModelEnabled; }
            set { _Changed = _Changed || !Equals(value, _PrinterModelEnabled); _PrinterModelEnabled = value; }
        }

        protected bool _ManufacturerEnabled;
        [DataMember]
        public virtual bool ManufacturerEnabled
        {
            get { return _ManufacturerEnabled; }
            set { _Changed = _Changed || !Equals(value, _ManufacturerEnabled); _ManufacturerEnabled = value; }
        }

        /// <summary>The device's service plan mode; -1 (the printer info control's "not supported") until read.</summary>
        protected int _ServicePlanMode = -1;
        [DataMember]
        public virtual int ServicePlanMode
        {
            get { return _ServicePlanMode; }
            set { _Changed = _Changed || !Equals(value, _ServicePlanMode); _ServicePlanMode = value; }
        }

        protected bool _SerialNumberOverride;
        [DataMember]
        public virtual bool SerialNumberOverride
        {
            get { return _SerialNumberOverride; }
            set { _Changed = _Changed || !Equals(value, _SerialNumberOverride); _SerialNumberOverride = value; }
        }

        protected bool _FirmwareLevelOverride;
        [DataMember]
        public virtual bool FirmwareLevelOverride
        {
            get { return _FirmwareLevelOverride; }
            set { _Changed = _Changed || !Equals(value, _FirmwareLevelOverride); _FirmwareLevelOverride = value; }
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
            _PrinterInfoID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(PrinterInfo))]
    public class PrinterInfo : PrinterInfoBase
    {
        private AssetService _AssetService;

        public PrinterInfo(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public PrinterInfo(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public PrinterInfo(long printerID, AssetService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _AssetService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = AssetManager.PrinterInfoUpdateDevice(this, ref _AssetService, Convert.ToInt32(PrinterID), false, false);
        }
    }
}
