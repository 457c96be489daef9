// CWWLib's asset section of a configuration set (not among the files), written from SmartConfigSet, ISmartAssetConfigSetBase
// and the pages that read it: printer info, usage statistics, EIP, print controls, custom properties and billing
// meters, each built lazily from a policy, a stored asset set or a live printer, in the form of SmartScanServiceConfigSet.
using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    [Serializable, XmlInclude(typeof(SmartAssetConfigSet))]
    public class SmartAssetConfigSet : ConfigSetBase, ISmartAssetConfigSetBase
    {
        private PrinterInfo _PrinterInfo;
        private UsageStatistic _UsageStatistic;
        private EIP _EIP;
        private PrintControls _PrintControls;
        private CustomProperties _CustomProperties;
        private BillingMeters _BillingMeters;

        public bool IsNew { get; set; }
        public Guid AssetID { get; set; }
        public Guid ApeosID { get; set; }
        public Guid PrinterInfoID { get; set; }
        public Guid UsageStatisticID { get; set; }
        public Guid EIPID { get; set; }
        public Guid PrintControlsID { get; set; }
        public Guid CustomPropertiesID { get; set; }

        public SmartAssetConfigSet(Guid assetID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            AssetID = assetID;
        }

        public SmartAssetConfigSet(CommunicationSystem comm, int policyID)
        {
            mCommunicationSystem = comm;
            PolicyID = policyID;
        }

        public SmartAssetConfigSet(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
        }

        /// <summary>Billing meters are read from the printer only; a stored set has none.</summary>
        public BillingMeters BillingMeters
        {
            get
            {
                if (_BillingMeters == null)
                    _BillingMeters = IsPrinter ? new BillingMeters(PrinterID, mCommunicationSystem) : new BillingMeters(mCommunicationSystem);
                return _BillingMeters;
            }
            set { _BillingMeters = value; }
        }

        public PrinterInfo PrinterInfo
        {
            get
            {
                if (_PrinterInfo == null)
                {
                    if (!IsPrinter)
                    {
                        if (PrinterInfoID == Guid.Empty) PrinterInfoID = Guid.NewGuid();
                        _PrinterInfo = PolicyID > 0 ? new PrinterInfo(mCommunicationSystem, PolicyID) : new PrinterInfo(PrinterInfoID, mCommunicationSystem);
                    }
                    else
                        _PrinterInfo = new PrinterInfo(PrinterID, AssetService, mCommunicationSystem);
                }
                return _PrinterInfo;
            }
            set { _PrinterInfo = value; }
        }

        public UsageStatistic UsageStatistic
        {
            get
            {
                if (_UsageStatistic == null)
                {
                    if (!IsPrinter)
                    {
                        if (UsageStatisticID == Guid.Empty) UsageStatisticID = Guid.NewGuid();
                        _UsageStatistic = PolicyID > 0 ? new UsageStatistic(mCommunicationSystem, PolicyID) : new UsageStatistic(UsageStatisticID, mCommunicationSystem);
                    }
                    else
                        _UsageStatistic = new UsageStatistic(PrinterID, mCommunicationSystem);
                }
                return _UsageStatistic;
            }
            set { _UsageStatistic = value; }
        }

        public EIP EIP
        {
            get
            {
                if (_EIP == null)
                {
                    if (!IsPrinter)
                    {
                        if (EIPID == Guid.Empty) EIPID = Guid.NewGuid();
                        _EIP = PolicyID > 0 ? new EIP(mCommunicationSystem, PolicyID) : new EIP(EIPID, mCommunicationSystem);
                    }
                    else
                        _EIP = new EIP(PrinterID, AssetService, mCommunicationSystem);
                }
                return _EIP;
            }
            set { _EIP = value; }
        }

        public PrintControls PrintControls
        {
            get
            {
                if (_PrintControls == null)
                {
                    if (!IsPrinter)
                    {
                        if (PrintControlsID == Guid.Empty) PrintControlsID = Guid.NewGuid();
                        _PrintControls = PolicyID > 0 ? new PrintControls(mCommunicationSystem, PolicyID) : new PrintControls(PrintControlsID, mCommunicationSystem);
                    }
                    else
                        _PrintControls = new PrintControls(PrinterID, mCommunicationSystem);
                }
                return _PrintControls;
            }
            set { _PrintControls = value; }
        }

        public CustomProperties CustomProperties
        {
            get
            {
                if (_CustomProperties == null)
                {
                    if (!IsPrinter)
                    {
                        if (CustomPropertiesID == Guid.Empty) CustomPropertiesID = Guid.NewGuid();
                        _CustomProperties = PolicyID > 0 ? new CustomProperties(mCommunicationSystem, PolicyID) : new CustomProperties(CustomPropertiesID, mCommunicationSystem);
                    }
                    else
                        _CustomProperties = new CustomProperties(PrinterID, mCommunicationSystem);
                }
                return _CustomProperties;
            }
            set { _CustomProperties = value; }
        }

        /// <summary>Only sections that were loaded are saved; sections never read stay untouched.</summary>
        public override void Save()
        {
            if (_PrinterInfo != null) _PrinterInfo.Save();
            if (_UsageStatistic != null) _UsageStatistic.Save();
            if (_EIP != null) _EIP.Save();
            if (_PrintControls != null) _PrintControls.Save();
            if (_CustomProperties != null) _CustomProperties.Save();
        }

        public override void Copy()
        {
            PrinterInfo.Copy();
            UsageStatistic.Copy();
            EIP.Copy();
            PrintControls.Copy();
            CustomProperties.Copy();
            AssetID = Guid.NewGuid();
            base.Copy();
        }
    }
}
