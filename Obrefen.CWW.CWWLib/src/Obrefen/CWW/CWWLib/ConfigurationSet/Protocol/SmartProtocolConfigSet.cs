// CWWLib's protocol section of a configuration set (not among the files), written from SmartConfigSet and the
// pages that read it: IP network, other network, print, e-mail server, external servers and traps, each built
// lazily from a policy, a stored protocol set or a live printer, in the form of SmartScanServiceConfigSet.
using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    [Serializable, XmlInclude(typeof(SmartProtocolConfigSet))]
    public class SmartProtocolConfigSet : ConfigSetBase
    {
        private IPNetwork _IPNetwork;
        private OtherNetwork _OtherNetwork;
        private Print _Print;
        private EmailServer _EmailServer;
        private ExternalServer _ExternalServer;
        private Trap _Traps;

        public Guid ProtocolID { get; set; }
        public Guid IPNetworkID { get; set; }
        public Guid OtherNetworkID { get; set; }
        public Guid PrintID { get; set; }
        public Guid EmailServerID { get; set; }
        public Guid ExternalServerID { get; set; }
        public Guid TrapID { get; set; }

        /// <summary>When set, sections built from stored records are copied under new IDs on Copy.</summary>
        public bool IsCopySmartProtocolConfigSet { get; set; }

        /// <summary>A stored set always holds protocols; a printer only when its protocol service answers.</summary>
        public bool IsProtocolsSupported
        {
            get { return !IsPrinter || ProtocolService != null; }
        }

        public bool IsTrapsLoaded => _Traps != null;

        [NonSerialized]
        private ProtocolSupportedModels _SupportedModels;

        /// <summary>The supported models and discovered-device counts (read by the supported models control).</summary>
        public ProtocolSupportedModels SupportedModels
        {
            get { return _SupportedModels ?? (_SupportedModels = new ProtocolSupportedModels()); }
        }

        public SmartProtocolConfigSet(Guid protocolID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            ProtocolID = protocolID;
        }

        public SmartProtocolConfigSet(CommunicationSystem comm, int policyID)
        {
            mCommunicationSystem = comm;
            PolicyID = policyID;
        }

        public SmartProtocolConfigSet(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
        }

        private Guid NewIfEmpty(Guid id)
        {
            return id == Guid.Empty ? Guid.NewGuid() : id;
        }

        public IPNetwork IPNetwork
        {
            get
            {
                if (_IPNetwork == null)
                {
                    if (!IsPrinter)
                    {
                        IPNetworkID = NewIfEmpty(IPNetworkID);
                        _IPNetwork = PolicyID > 0 ? new IPNetwork(mCommunicationSystem, PolicyID) : new IPNetwork(IPNetworkID, mCommunicationSystem);
                    }
                    else
                        _IPNetwork = new IPNetwork(PrinterID, ProtocolService, mCommunicationSystem);
                }
                return _IPNetwork;
            }
            set { _IPNetwork = value; }
        }

        public OtherNetwork OtherNetwork
        {
            get
            {
                if (_OtherNetwork == null)
                {
                    if (!IsPrinter)
                    {
                        OtherNetworkID = NewIfEmpty(OtherNetworkID);
                        _OtherNetwork = PolicyID > 0 ? new OtherNetwork(mCommunicationSystem, PolicyID) : new OtherNetwork(OtherNetworkID, mCommunicationSystem);
                    }
                    else
                        _OtherNetwork = new OtherNetwork(PrinterID, ProtocolService, mCommunicationSystem);
                }
                return _OtherNetwork;
            }
            set { _OtherNetwork = value; }
        }

        public Print Print
        {
            get
            {
                if (_Print == null)
                {
                    if (!IsPrinter)
                    {
                        PrintID = NewIfEmpty(PrintID);
                        _Print = PolicyID > 0 ? new Print(mCommunicationSystem, PolicyID) : new Print(PrintID, mCommunicationSystem);
                    }
                    else
                        _Print = new Print(PrinterID, ProtocolService, mCommunicationSystem);
                }
                return _Print;
            }
            set { _Print = value; }
        }

        public EmailServer EmailServer
        {
            get
            {
                if (_EmailServer == null)
                {
                    if (!IsPrinter)
                    {
                        EmailServerID = NewIfEmpty(EmailServerID);
                        _EmailServer = PolicyID > 0 ? new EmailServer(mCommunicationSystem, PolicyID) : new EmailServer(EmailServerID, mCommunicationSystem);
                    }
                    else
                        _EmailServer = new EmailServer(PrinterID, ProtocolService, mCommunicationSystem);
                }
                return _EmailServer;
            }
            set { _EmailServer = value; }
        }

        public ExternalServer ExternalServer
        {
            get
            {
                if (_ExternalServer == null)
                {
                    if (!IsPrinter)
                    {
                        ExternalServerID = NewIfEmpty(ExternalServerID);
                        _ExternalServer = PolicyID > 0 ? new ExternalServer(mCommunicationSystem, PolicyID) : new ExternalServer(ExternalServerID, mCommunicationSystem);
                    }
                    else
                        _ExternalServer = new ExternalServer(PrinterID, ProtocolService, mCommunicationSystem);
                }
                return _ExternalServer;
            }
            set { _ExternalServer = value; }
        }

        public Trap Traps
        {
            get
            {
                if (_Traps == null)
                {
                    if (!IsPrinter)
                    {
                        TrapID = NewIfEmpty(TrapID);
                        _Traps = PolicyID > 0 ? new Trap(mCommunicationSystem, PolicyID) : new Trap(TrapID, mCommunicationSystem);
                    }
                    else
                        _Traps = new Trap(PrinterID, ProtocolService, mCommunicationSystem);
                }
                return _Traps;
            }
            set { _Traps = value; }
        }

        /// <summary>Only sections that were loaded are saved; sections never read stay untouched.</summary>
        public override void Save()
        {
            if (_IPNetwork != null) _IPNetwork.Save();
            if (_OtherNetwork != null) _OtherNetwork.Save();
            if (_Print != null) _Print.Save();
            if (_EmailServer != null) _EmailServer.Save();
            if (_ExternalServer != null) _ExternalServer.Save();
            if (_Traps != null) _Traps.Save();
        }

        public override void Copy()
        {
            IPNetwork.Copy();
            OtherNetwork.Copy();
            Print.Copy();
            EmailServer.Copy();
            ExternalServer.Copy();
            Traps.Copy();
            ProtocolID = Guid.NewGuid();
            base.Copy();
        }
    }
}
