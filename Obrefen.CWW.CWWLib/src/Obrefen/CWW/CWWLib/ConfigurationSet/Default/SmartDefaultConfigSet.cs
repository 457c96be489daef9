// CWWLib's printer-defaults section of a configuration set (not among the files), written from SmartConfigSet and
// the pages that read it: paper management, features, energy saver, alerts, time, multinational, capability,
// e-solutions, feature installation and front panel, each built lazily from a policy, a stored defaults set or a
// live printer, in the form of SmartScanServiceConfigSet.
using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    [Serializable, XmlInclude(typeof(SmartDefaultConfigSet))]
    public class SmartDefaultConfigSet : ConfigSetBase
    {
        private PaperManagement _PaperManagement;
        private Feature _Feature;
        private EnergySaver _EnergySaver;
        private AlertNotification _AlertNotification;
        private Time _Time;
        private Multinational _Multinational;
        private Capability _Capability;
        private SmartESolutions _SmartESolutions;
        private FeatureInstallation _FeatureInstallation;
        private FrontPanel _FrontPanel;

        public Guid DefaultID { get; set; }
        public Guid PaperManagementID { get; set; }
        public Guid FeatureID { get; set; }
        public Guid EnergySaverID { get; set; }
        public Guid AlertNotificationID { get; set; }
        public Guid TimeID { get; set; }
        public Guid MultinationalID { get; set; }
        public Guid CapabilityID { get; set; }
        public Guid SmartESolutionsID { get; set; }
        public Guid FeatureInstallationID { get; set; }
        public Guid FrontPanelID { get; set; }

        public SmartDefaultConfigSet(Guid defaultID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            DefaultID = defaultID;
        }

        public SmartDefaultConfigSet(CommunicationSystem comm, int policyID)
        {
            mCommunicationSystem = comm;
            PolicyID = policyID;
        }

        public SmartDefaultConfigSet(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
        }

        public bool IsFeatureLoaded()
        {
            return _Feature != null;
        }

        public PaperManagement PaperManagement
        {
            get
            {
                if (_PaperManagement == null)
                {
                    if (!IsPrinter)
                    {
                        if (PaperManagementID == Guid.Empty) PaperManagementID = Guid.NewGuid();
                        _PaperManagement = PolicyID > 0 ? new PaperManagement(PolicyID, mCommunicationSystem) : new PaperManagement(PaperManagementID, mCommunicationSystem);
                    }
                    else
                        _PaperManagement = new PaperManagement(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _PaperManagement;
            }
            set { _PaperManagement = value; }
        }

        public Feature Feature
        {
            get
            {
                if (_Feature == null)
                {
                    if (!IsPrinter)
                    {
                        if (FeatureID == Guid.Empty) FeatureID = Guid.NewGuid();
                        _Feature = PolicyID > 0 ? new Feature(PolicyID, mCommunicationSystem) : new Feature(FeatureID, mCommunicationSystem);
                    }
                    else
                        _Feature = new Feature(PrinterID, PrinterDefaultService, SecurityService, mCommunicationSystem);
                }
                return _Feature;
            }
            set { _Feature = value; }
        }

        public EnergySaver EnergySaver
        {
            get
            {
                if (_EnergySaver == null)
                {
                    if (!IsPrinter)
                    {
                        if (EnergySaverID == Guid.Empty) EnergySaverID = Guid.NewGuid();
                        _EnergySaver = PolicyID > 0 ? new EnergySaver(PolicyID, mCommunicationSystem) : new EnergySaver(EnergySaverID, mCommunicationSystem);
                    }
                    else
                        _EnergySaver = new EnergySaver(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _EnergySaver;
            }
            set { _EnergySaver = value; }
        }

        public AlertNotification AlertNotification
        {
            get
            {
                if (_AlertNotification == null)
                {
                    if (!IsPrinter)
                    {
                        if (AlertNotificationID == Guid.Empty) AlertNotificationID = Guid.NewGuid();
                        _AlertNotification = PolicyID > 0 ? new AlertNotification(PolicyID, mCommunicationSystem) : new AlertNotification(AlertNotificationID, mCommunicationSystem);
                    }
                    else
                        _AlertNotification = new AlertNotification(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _AlertNotification;
            }
            set { _AlertNotification = value; }
        }

        public Time Time
        {
            get
            {
                if (_Time == null)
                {
                    if (!IsPrinter)
                    {
                        if (TimeID == Guid.Empty) TimeID = Guid.NewGuid();
                        _Time = PolicyID > 0 ? new Time(PolicyID, mCommunicationSystem) : new Time(TimeID, mCommunicationSystem);
                    }
                    else
                        _Time = new Time(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _Time;
            }
            set { _Time = value; }
        }

        public Multinational Multinational
        {
            get
            {
                if (_Multinational == null)
                {
                    if (!IsPrinter)
                    {
                        if (MultinationalID == Guid.Empty) MultinationalID = Guid.NewGuid();
                        _Multinational = PolicyID > 0 ? new Multinational(PolicyID, mCommunicationSystem) : new Multinational(MultinationalID, mCommunicationSystem);
                    }
                    else
                        _Multinational = new Multinational(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _Multinational;
            }
            set { _Multinational = value; }
        }

        public Capability Capability
        {
            get
            {
                if (_Capability == null)
                {
                    if (!IsPrinter)
                    {
                        if (CapabilityID == Guid.Empty) CapabilityID = Guid.NewGuid();
                        _Capability = new Capability(CapabilityID, mCommunicationSystem);
                    }
                    else
                        _Capability = new Capability(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _Capability;
            }
            set { _Capability = value; }
        }

        public SmartESolutions SmartESolutions
        {
            get
            {
                if (_SmartESolutions == null)
                {
                    if (!IsPrinter)
                    {
                        if (SmartESolutionsID == Guid.Empty) SmartESolutionsID = Guid.NewGuid();
                        _SmartESolutions = PolicyID > 0 ? new SmartESolutions(PolicyID, mCommunicationSystem) : new SmartESolutions(SmartESolutionsID, mCommunicationSystem);
                    }
                    else
                        _SmartESolutions = new SmartESolutions(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _SmartESolutions;
            }
            set { _SmartESolutions = value; }
        }

        public FeatureInstallation FeatureInstallation
        {
            get
            {
                if (_FeatureInstallation == null)
                {
                    if (!IsPrinter)
                    {
                        if (FeatureInstallationID == Guid.Empty) FeatureInstallationID = Guid.NewGuid();
                        _FeatureInstallation = PolicyID > 0 ? new FeatureInstallation(PolicyID, mCommunicationSystem) : new FeatureInstallation(FeatureInstallationID, mCommunicationSystem);
                    }
                    else
                        _FeatureInstallation = new FeatureInstallation(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _FeatureInstallation;
            }
            set { _FeatureInstallation = value; }
        }

        public FrontPanel FrontPanel
        {
            get
            {
                if (_FrontPanel == null)
                {
                    if (!IsPrinter)
                    {
                        if (FrontPanelID == Guid.Empty) FrontPanelID = Guid.NewGuid();
                        _FrontPanel = PolicyID > 0 ? new FrontPanel(mCommunicationSystem, PolicyID) : new FrontPanel(FrontPanelID, mCommunicationSystem);
                    }
                    else
                        _FrontPanel = new FrontPanel(PrinterID, PrinterDefaultService, mCommunicationSystem);
                }
                return _FrontPanel;
            }
            set { _FrontPanel = value; }
        }

        /// <summary>Only sections that were loaded are saved; sections never read stay untouched.</summary>
        public override void Save()
        {
            if (_PaperManagement != null) _PaperManagement.Save();
            if (_Feature != null) _Feature.Save();
            if (_EnergySaver != null) _EnergySaver.Save();
            if (_AlertNotification != null) _AlertNotification.Save();
            if (_Time != null) _Time.Save();
            if (_Multinational != null) _Multinational.Save();
            if (_Capability != null) _Capability.Save();
            if (_SmartESolutions != null) _SmartESolutions.Save();
            if (_FeatureInstallation != null) _FeatureInstallation.Save();
            if (_FrontPanel != null) _FrontPanel.Save();
        }

        public override void Copy()
        {
            PaperManagement.Copy();
            Feature.Copy();
            EnergySaver.Copy();
            AlertNotification.Copy();
            Time.Copy();
            Multinational.Copy();
            Capability.Copy();
            SmartESolutions.Copy();
            FeatureInstallation.Copy();
            FrontPanel.Copy();
            DefaultID = Guid.NewGuid();
            base.Copy();
        }
    }
}
