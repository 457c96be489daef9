using Obrefen.DeviceManagement.Data.Devices;
using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.CWWLib.ConfigurationSet.Consumables;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using Obrefen.CWW.CWWLib.ConfigurationSet.Other;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.ConfigurationSet.Identity;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Bundles the sections of one printer, or of one saved configuration set, and builds each
    /// section lazily the first time it is read.
    /// </summary>
    [Serializable]
    public class SmartConfigSet : ConfigSetBase
    {
        #region Members

        private ConfigSet _ConfigSet = null;

        private CWWLib.ConfigurationSet.Identity.IdentityConfigSet _Identity = null;
        private CWWLib.ConfigurationSet.Asset.SmartAssetConfigSet _SmartAsset = null;
        private CWWLib.ConfigurationSet.Default.SmartDefaultConfigSet _SmartDefault = null;
        private CWWLib.ConfigurationSet.Protocol.SmartProtocolConfigSet _SmartProtocol = null;
        private CWWLib.ConfigurationSet.ScanService.SmartScanServiceConfigSet _SmartScanService = null;
        private CWWLib.ConfigurationSet.Security.SmartSecurityConfigSet _SmartSecurity = null;
        private CWWLib.ConfigurationSet.JobAccounting.SmartJobAccountingConfigSet _SmartJobAccounting = null;
        private CWWLib.ConfigurationSet.Other.SmartOtherConfigSet _SmartOther = null;
        private Printer _Device = null;
        private Printer2 _Device2 = null;
        private CWWLib.ConfigurationSet.DeviceInfo.SmartDeviceInfo _SmartDeviceInfo = null;
        private CWWLib.ConfigurationSet.Consumables.SmartConsumables _SmartConsumables = null;
        /// <summary>
        /// Set by callers and not read anywhere in this class.
        /// </summary>
        public string IsSaveAsPrinterIP { get; set; }
        private bool _IsCopyConfigSet = false;
        private bool mIsSaveAsConfigSet = false;
        /// <summary>
        /// Using for Save As feature. Indicate Save configset copy at time of save
        /// </summary>
        public bool IsSaveAsConfigSet
        {
            get { return mIsSaveAsConfigSet; }
            set { mIsSaveAsConfigSet = value; }
        }

         public bool IsCopyConfigSet
        {
            get { return _IsCopyConfigSet; }
            set
            {
                _IsCopyConfigSet = value;
            }
         }


        #endregion

        #region Properties

        public CWWLib.ConfigurationSet.Consumables.SmartConsumables SmartConsumables
        {
            get
            {
                // Stays null for a configuration set that is not a printer; the same holds for
                // SmartDeviceInfo, Device and Device2.
                if (_SmartConsumables == null && this.IsPrinter)
                    _SmartConsumables = new CWWLib.ConfigurationSet.Consumables.SmartConsumables(Convert.ToInt32(this.PrinterID));
                return _SmartConsumables;
            }
        }

		public CWWLib.ConfigurationSet.DeviceInfo.SmartDeviceInfo SmartDeviceInfo
		{
			get
			{
                if (_SmartDeviceInfo == null && this.IsPrinter)
                    _SmartDeviceInfo = new CWWLib.ConfigurationSet.DeviceInfo.SmartDeviceInfo(Convert.ToInt32(this.PrinterID),mCommunicationSystem);
				return _SmartDeviceInfo;
			}
		}

        private List<SummaryConfigset> _summaryConfigset;

        public List<SummaryConfigset> summaryConfigset
        {
            get
            {
                if (_summaryConfigset == null)
                {
                    _summaryConfigset = new List<SummaryConfigset>();
                }
                return _summaryConfigset;
            }
            set
            {
                _summaryConfigset = value;
            }
        }

        private ConfigSetService _ConfigSetService = null;

        public ConfigSetService ConfigSetService
        {
            get
            {
                // Returns null unless this is a printer; if it is a printer with no discovery
                // info, the service is built with an empty address.
                if (this.IsPrinter)
                {
                    if(this._ConfigSetService == null)
                    {
                        if(this.DiscoveryInfo != null)
                            _ConfigSetService = new ConfigSetService(this.DiscoveryInfo.IPAddress, this.mCommunicationSystem);
                        else
                            _ConfigSetService = new ConfigSetService("", this.mCommunicationSystem);
                    }
                }
                return _ConfigSetService;
            }
            set { _ConfigSetService = value; }
        }

        public CWWLib.ConfigurationSet.Identity.IdentityConfigSet Identity
        {
            get
            {
                // For a printer, the getter returns null until Copy or the setter gives it a
                // value.
                if (_Identity == null)
                {
                    if (!this.IsPrinter)
                    {
                        // A missing section id is filled with a new Guid here, so reading the
                        // section changes _ConfigSet before any Save. The other sections below do
                        // the same with their own ids.
                        if (_ConfigSet.IdentityID == System.Guid.Empty) _ConfigSet.IdentityID = System.Guid.NewGuid();
                        CWWLib.ConfigurationSet.Identity.IdentityConfigSet identityId = new Obrefen.CWW.CWWLib.ConfigurationSet.Identity.IdentityConfigSet(_ConfigSet.IdentityID,mCommunicationSystem);
                        _Identity = identityId;
                    }
                }
                return _Identity;
            }
            set { _Identity = value; }
        }

        public CWWLib.ConfigurationSet.Asset.SmartAssetConfigSet SmartAsset
        {
            get
            {
                if (_SmartAsset == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_ConfigSet.AssetID == System.Guid.Empty) _ConfigSet.AssetID = System.Guid.NewGuid();
                        // When there is a policy id, the section is built from that id, and the id
                        // just put into _ConfigSet is not passed to it; Save later copies that id
                        // onto the section.
                        if (PolicyID > 0)
                             _SmartAsset = new Obrefen.CWW.CWWLib.ConfigurationSet.Asset.SmartAssetConfigSet(mCommunicationSystem, PolicyID);
                        else
                        _SmartAsset = new Obrefen.CWW.CWWLib.ConfigurationSet.Asset.SmartAssetConfigSet(_ConfigSet.AssetID,mCommunicationSystem);
                    }

                    else
                    {
                        _SmartAsset = new Obrefen.CWW.CWWLib.ConfigurationSet.Asset.SmartAssetConfigSet(this.PrinterID,mCommunicationSystem);
                    }

                }
                return _SmartAsset;
            }
            set { _SmartAsset = value; }
        }

        public CWWLib.ConfigurationSet.Default.SmartDefaultConfigSet SmartDefault
        {
            get
            {
                if (_SmartDefault == null)
                {
                    if (!this.IsPrinter)
                    {
                            if (_ConfigSet.DefaultID == System.Guid.Empty) _ConfigSet.DefaultID = System.Guid.NewGuid();
                            if (PolicyID > 0)
                                _SmartDefault = new SmartDefaultConfigSet(mCommunicationSystem, PolicyID);
                            else
                            _SmartDefault = new Obrefen.CWW.CWWLib.ConfigurationSet.Default.SmartDefaultConfigSet(_ConfigSet.DefaultID,mCommunicationSystem);
                    }

                        else
                        {
                            _SmartDefault = new  Obrefen.CWW.CWWLib.ConfigurationSet.Default.SmartDefaultConfigSet(this.PrinterID,mCommunicationSystem);
                        }
                    
                }
                return _SmartDefault;
            }
            set { _SmartDefault = value; }
        }

        public CWWLib.ConfigurationSet.Protocol.SmartProtocolConfigSet SmartProtocol
        {
            get
            {
                if (_SmartProtocol == null)
                {
                    if (!this.IsPrinter)
                    {
                            if (_ConfigSet.ProtocolID == System.Guid.Empty) _ConfigSet.ProtocolID = System.Guid.NewGuid();
                            if (PolicyID > 0)
                                _SmartProtocol = new SmartProtocolConfigSet(mCommunicationSystem, PolicyID);
                            else
                            _SmartProtocol = new Obrefen.CWW.CWWLib.ConfigurationSet.Protocol.SmartProtocolConfigSet(_ConfigSet.ProtocolID,mCommunicationSystem);
                        }

                        else
                        {
                            _SmartProtocol = new Obrefen.CWW.CWWLib.ConfigurationSet.Protocol.SmartProtocolConfigSet(this.PrinterID, mCommunicationSystem);
                        }

                    

                }
            
                // Runs on every read, so the copy flag set on this object always reaches the
                // protocol section, even when that section was passed in through the setter.
                _SmartProtocol.IsCopySmartProtocolConfigSet = IsCopyConfigSet;

                return _SmartProtocol;
            }
            set { _SmartProtocol = value; }
        }

        public CWWLib.ConfigurationSet.ScanService.SmartScanServiceConfigSet SmartScanService
        {
            get
            {
                if (_SmartScanService == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_ConfigSet.ScanServicesID == System.Guid.Empty) _ConfigSet.ScanServicesID = System.Guid.NewGuid();
                        if (PolicyID > 0)
                            _SmartScanService = new SmartScanServiceConfigSet(mCommunicationSystem, PolicyID);
                        else
                        _SmartScanService = new Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.SmartScanServiceConfigSet(_ConfigSet.ScanServicesID,mCommunicationSystem);
                    }

                        else
                        {
                            _SmartScanService = new Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.SmartScanServiceConfigSet(this.PrinterID,mCommunicationSystem);
                        }
                    

                }
                return _SmartScanService;
            }
            set { _SmartScanService = value; }
        }

        public CWWLib.ConfigurationSet.Security.SmartSecurityConfigSet SmartSecurity
        {
            get
            {
                if (_SmartSecurity == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_ConfigSet.SecurityID == System.Guid.Empty) _ConfigSet.SecurityID = System.Guid.NewGuid();
                        if (PolicyID > 0)
                            _SmartSecurity = new SmartSecurityConfigSet(mCommunicationSystem,PolicyID);
                        else
                        _SmartSecurity = new Obrefen.CWW.CWWLib.ConfigurationSet.Security.SmartSecurityConfigSet(_ConfigSet.SecurityID,mCommunicationSystem);
                    }

                        else
                        {
                            _SmartSecurity = new Obrefen.CWW.CWWLib.ConfigurationSet.Security.SmartSecurityConfigSet(this.PrinterID,mCommunicationSystem);
                        }

                }
                return _SmartSecurity;
            }
            set { _SmartSecurity = value; }
        }

        public CWWLib.ConfigurationSet.JobAccounting.SmartJobAccountingConfigSet SmartJobAccounting
        {
            get
            {
                if (_SmartJobAccounting == null)
                {
                    if (!this.IsPrinter)
                    {
                            if (_ConfigSet.JobAccountingID == System.Guid.Empty) _ConfigSet.JobAccountingID = System.Guid.NewGuid();
                        if (PolicyID > 0)
                            _SmartJobAccounting = new SmartJobAccountingConfigSet(mCommunicationSystem, PolicyID);
                        else
                            _SmartJobAccounting = new Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.SmartJobAccountingConfigSet(_ConfigSet.JobAccountingID,mCommunicationSystem);
                    }

                        else
                        {
                            _SmartJobAccounting = new Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.SmartJobAccountingConfigSet(this.PrinterID,mCommunicationSystem);
                        }

                }
                return _SmartJobAccounting;
            }
            set { _SmartJobAccounting = value; }
        }

        public CWWLib.ConfigurationSet.Other.SmartOtherConfigSet SmartOther
        {
            get
            {
                if (_SmartOther == null)
                {
                    if (!this.IsPrinter)
                    {
                            if (_ConfigSet.OtherID == System.Guid.Empty) _ConfigSet.OtherID = System.Guid.NewGuid();
                            if (PolicyID > 0)
                                _SmartOther = new SmartOtherConfigSet(mCommunicationSystem, PolicyID);
                            else
                            _SmartOther = new Obrefen.CWW.CWWLib.ConfigurationSet.Other.SmartOtherConfigSet(_ConfigSet.OtherID,mCommunicationSystem);
                    }

                        else
                        {
                            _SmartOther = new Obrefen.CWW.CWWLib.ConfigurationSet.Other.SmartOtherConfigSet(this.PrinterID,mCommunicationSystem);
                        }

                }
                return _SmartOther;
            }
            set { _SmartOther = value; }
        }

        public Printer Device
        {
            get
            {
                if (this.IsPrinter && _Device == null)
                    _Device = new Printer(Convert.ToInt32(this.PrinterID));
                return _Device;
            }
            set { _Device = value; }
        }

        public Printer2 Device2
        {
            get
            {
                if (this.IsPrinter && _Device2 == null)
                    _Device2 = new Printer2(Convert.ToInt32(this.PrinterID));
                return _Device2;
            }
            set { _Device2 = value; }
        }

        #endregion

        #region Construct, Destructor & Clone

        /// <summary>
        /// For Device ConfigSet
        /// </summary>
        /// <param name="printerID"></param>
        public SmartConfigSet(long printerID, CommunicationSystem comm)
        {
            // Printer form: _ConfigSet stays null, so Save skips the set record and saves only the
            // sections that were built.
            mCommunicationSystem = comm;
            this.PrinterID = printerID;
        }

        public SmartConfigSet(System.Guid configSetID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            _ConfigSet = new ConfigSet(configSetID);
        }

        public SmartConfigSet(CommunicationSystem comm, int policyId)
        {
            mCommunicationSystem = comm;
            _ConfigSet = new ConfigSet(policyId);
        }

        #endregion

        /// <summary>
        /// The ConfigSet object to which this Smart is related
        /// </summary>
        public ConfigSet ConfigSet
        {
            get { return _ConfigSet; }
            set { _ConfigSet = value; }
        }
        

        /// <summary>
        /// The set record is saved first, after every section id it holds has been filled. Each
        /// section that was built is then given the matching id and saved. Sections that were never
        /// read stay null and are not written.
        /// </summary>
        public override void Save()
        {
            if (_ConfigSet != null)
            {
                if (!IsPrinter)
                {
                    if (_ConfigSet.AssetID == System.Guid.Empty) _ConfigSet.AssetID = System.Guid.NewGuid();
                    if (_ConfigSet.DefaultID == System.Guid.Empty) _ConfigSet.DefaultID = System.Guid.NewGuid();
                    if (_ConfigSet.ProtocolID == System.Guid.Empty) _ConfigSet.ProtocolID = System.Guid.NewGuid();
                    if (_ConfigSet.ScanServicesID == System.Guid.Empty) _ConfigSet.ScanServicesID = System.Guid.NewGuid();
                    if (_ConfigSet.SecurityID == System.Guid.Empty) _ConfigSet.SecurityID = System.Guid.NewGuid();
                    if (_ConfigSet.JobAccountingID == System.Guid.Empty) _ConfigSet.JobAccountingID = System.Guid.NewGuid();
                    if (_ConfigSet.OtherID == System.Guid.Empty) _ConfigSet.OtherID = System.Guid.NewGuid();
                }
                _ConfigSet.Save();
            }
            if (_Identity != null) _Identity.Save();
            if (_SmartAsset != null)
            {
                // Keeps the section's own id the same as the one stored in the set record; printer
                // sections keep their printer ids.
                if (!IsPrinter) _SmartAsset.AssetID = _ConfigSet.AssetID;
                _SmartAsset.Save();
            }
            if (_SmartDefault != null)
            {
                if (!IsPrinter) _SmartDefault.DefaultID = _ConfigSet.DefaultID;
                _SmartDefault.Save();
            }
            if (_SmartScanService != null)
            {
                if (!IsPrinter) _SmartScanService.ScanServiceID = _ConfigSet.ScanServicesID;
                _SmartScanService.Save();
            }
            if (_SmartJobAccounting != null)
            {
                if (!IsPrinter) _SmartJobAccounting.JobAccountingID = _ConfigSet.JobAccountingID;
                _SmartJobAccounting.Save();
            }
            if (_SmartOther != null)
            {
                if (!IsPrinter) _SmartOther.OtherID = _ConfigSet.OtherID;
                _SmartOther.Save();
            }
            if (_SmartSecurity != null)
            {
                if (!IsPrinter) _SmartSecurity.SecurityID = _ConfigSet.SecurityID;
                _SmartSecurity.Save();
            }
            if (_SmartProtocol != null)
            {
                if (!IsPrinter) _SmartProtocol.ProtocolID = _ConfigSet.ProtocolID;
                _SmartProtocol.Save();
            }
        }

        /// <summary>
        /// Gives the set a new id. For a printer it names the copy after the model and the current
        /// time; for a saved set it prefixes "Copy of". Each section is then copied, and the
        /// section's new id is written back into the set record. The order matters: Copy has to
        /// assign the new id before it is read back.
        /// </summary>
        public override void Copy()
        {

            if (_ConfigSet == null)
                _ConfigSet = new ConfigSet(System.Guid.NewGuid());
            else
                _ConfigSet.ConfigSetID = System.Guid.NewGuid();

            if (IsPrinter)
            {
                if (_Identity == null)
                {
                    _ConfigSet.IdentityID = System.Guid.NewGuid();
                    _Identity = new Obrefen.CWW.CWWLib.ConfigurationSet.Identity.IdentityConfigSet(_ConfigSet.IdentityID,mCommunicationSystem);
                }
                // Loads the printer again only to read its model name.
                _Identity.cs_Name = new Printer(Convert.ToInt32(this.PrinterID)).p_model + " " + DateTime.Now.ToString();
            }
            else
            {
                // The name and new id are set before Identity.Copy, so the copy is stored under
                // them.
                this.Identity.cs_Name = "Copy of " + this.Identity.cs_Name;
                this.Identity.IdentityID = System.Guid.NewGuid();
                this.Identity.Copy();
            }

            _ConfigSet.IdentityID = this._Identity.IdentityID;
            this.SmartAsset.Copy();
            _ConfigSet.AssetID = this._SmartAsset.AssetID;
            this.SmartDefault.Copy();
            _ConfigSet.DefaultID = this._SmartDefault.DefaultID;
            this.SmartProtocol.Copy();
            _ConfigSet.ProtocolID = this._SmartProtocol.ProtocolID;
            this.SmartScanService.Copy();
            _ConfigSet.ScanServicesID = this._SmartScanService.ScanServiceID;
            this.SmartSecurity.Copy();
            _ConfigSet.SecurityID = this._SmartSecurity.SecurityID;
            this.SmartJobAccounting.Copy();
            _ConfigSet.JobAccountingID = this._SmartJobAccounting.JobAccountingID;
            this.SmartOther.Copy();
            _ConfigSet.OtherID = this._SmartOther.OtherID;

            // The base copy runs last, after every section id in _ConfigSet has been refreshed.
            base.Copy();
        }

        /// <summary>
        /// Does nothing for a saved set; only a printer can be rebooted.
        /// </summary>
        public void RebootDevice()
        {
            if (IsPrinter)
            {
                List<int> pIds = new List<int>();
                pIds.Add(Convert.ToInt32(this.PrinterID));
                ConfigSetManager.RebootDevice(pIds);
            }
        }
    }

    /// <summary>
    /// A display row pairing a device property name with its value.
    /// </summary>
    public class SummaryConfigset
    {
        public SummaryConfigset()
        {
        }

        public string DeviceProperty
        {
            get; set;
        }

        public string DPValue
        {
            get; set;
        }
    }
}
