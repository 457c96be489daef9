using System;

using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// SmartSecurityConfigSet Class.
    /// </summary>
    public class SmartSecurityConfigSet : SmartSecurityConfigSetBase
    {
        AdminAccess _AdminAccess;
        SNMPConfig _SNMPAccess;
        DisableService _DisableServices;
        Authentication _Authentication;
        AccessControl _AccessControl;
        DiskOverwrite _DiskOverwrite;
        DigitalCert _DigitalCert;
        SystemTimeOutBase _SystemTimeOut;
        McAfee _McAfee;
        USBPortSecurity _USBPortSecurity;

        /// <summary>
        /// This is filled only by Copy.
        /// </summary>
        public System.Guid SecurityIDCopy { get; set; }

        public bool IsDisableServicesLoaded
        {
            get
            {
                // This checks the field directly so callers can test for loading without
                // triggering the lazy getter.
                return _DisableServices != null;
            }
        }

        #region Constructor

        public SmartSecurityConfigSet(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;

        }

        /// <summary>
        /// This overload reads from the device at once. The other constructors load nothing until a
        /// property is read.
        /// </summary>
        public SmartSecurityConfigSet(long printerID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        /// <summary>
        /// It is built around an existing security ID; parts load lazily by their own IDs or by
        /// PolicyID.
        /// </summary>
        public SmartSecurityConfigSet(Guid securityID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base(securityID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// With a positive PolicyID, every part getter loads by policy instead of by Guid.
        /// </summary>
        public SmartSecurityConfigSet(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// AdminAccess.
        /// </summary>
        public AdminAccess AdminAccess
        {
            get
            {
                if (_AdminAccess == null)
                {
                     if (!this.IsPrinter)
                    {
                        // An ID is made even when the PolicyID branch is taken. This keeps the
                        // field non-empty for Save and Copy whichever way the part was loaded.
                        if (_AdminAccessID == Guid.Empty) _AdminAccessID = System.Guid.NewGuid();                                               
                         // A positive PolicyID wins over the per-part ID. Zero or a negative value
                         // falls back to the part's Guid.
                         if (this.PolicyID > 0)
                            _AdminAccess = new AdminAccess(this.PolicyID, mCommunicationSystem);
                        else
                            _AdminAccess = new AdminAccess(_AdminAccessID, mCommunicationSystem);
                
                    }
                     else
                    {
                          // For a printer the part is built from PrinterID through the
                          // communication system, and no part ID is generated.
                          _AdminAccess = new AdminAccess(PrinterID, base.mCommunicationSystem);                        
                    }
                }
                return _AdminAccess;
            }
            set
            {
                // Assigning null makes the next read load the part again from its source.
                _AdminAccess = value;
            }
        }

        /// <summary>
        /// SnmpAccess.
        /// </summary>
        public SNMPConfig SNMPAccess
        {
            get
            {
                if (_SNMPAccess == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_SNMPID == Guid.Empty) _SNMPID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _SNMPAccess = new SNMPConfig(this.PolicyID, mCommunicationSystem);
                        else
                            _SNMPAccess = new SNMPConfig(_SNMPID, mCommunicationSystem);
                    }
                    else
                    {
                        _SNMPAccess = new SNMPConfig(PrinterID, base.SecurityService, mCommunicationSystem);
                    }
                }
                return _SNMPAccess;
            }
            set
            {
                _SNMPAccess = value;
            }
        }

        public DisableService DisableServices
        {
            get
            {
                if (_DisableServices == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_DisableServiceID == Guid.Empty) _DisableServiceID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _DisableServices = new DisableService(this.PolicyID, mCommunicationSystem);
                        else
                            _DisableServices = new DisableService(_DisableServiceID, mCommunicationSystem);
                    }
                    else
                    {
                        _DisableServices = new DisableService(PrinterID, base.mCommunicationSystem);
                    }
                }
                return _DisableServices;
            }
            set
            {
                _DisableServices = value;
            }
        }

        public Authentication Authentication
        {
            get
            {
                if (_Authentication == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_AuthenticationID == Guid.Empty) _AuthenticationID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _Authentication = new Authentication(this.PolicyID, mCommunicationSystem);
                        else
                            _Authentication = new Authentication(_AuthenticationID, mCommunicationSystem);
                    }
                    else
                    {
                        _Authentication = new Authentication(PrinterID, base.SecurityService, mCommunicationSystem);
                    }

                }
                return _Authentication;
            }
            set
            {
                _Authentication = value;
            }
        }

        public AccessControl AccessControl
        {
            get
            {
                if (_AccessControl == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_AccessControlID == Guid.Empty) _AccessControlID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _AccessControl = new AccessControl(this.PolicyID, mCommunicationSystem);
                        else
                            _AccessControl = new AccessControl(_AccessControlID, mCommunicationSystem);
                    }
                    else
                    {
                        _AccessControl = new AccessControl(PrinterID, base.SecurityService, mCommunicationSystem);
                    }
                }
                return _AccessControl;
            }
            set
            {
                _AccessControl = value;
            }
        }

        public McAfee McAfee
        {
            get
            {
                if (_McAfee == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_McAfeeID == Guid.Empty) _McAfeeID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _McAfee = new McAfee(this.PolicyID, mCommunicationSystem);
                        else
                            _McAfee = new McAfee(_McAfeeID, mCommunicationSystem);
                    }
                    else
                    {
                        _McAfee = new McAfee(PrinterID, SecurityService, mCommunicationSystem);
                    }
                }
                return _McAfee;
            }
            set
            {
                _McAfee = value;
            }
        }

        public DiskOverwrite DiskOverwrite
        {
            get
            {
                if (_DiskOverwrite == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_DiskOverwriteID == Guid.Empty) _DiskOverwriteID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _DiskOverwrite = new DiskOverwrite(this.PolicyID, mCommunicationSystem);
                        else
                            _DiskOverwrite = new DiskOverwrite(_DiskOverwriteID, mCommunicationSystem);
                    }
                    else
                    {
                        _DiskOverwrite = new DiskOverwrite(PrinterID, base.SecurityService, mCommunicationSystem);
                    }
                }
                return _DiskOverwrite;
            }
            set
            {
                _DiskOverwrite = value;
            }
        }

        public DigitalCert DigitalCert
        {
            get
            {
                if (_DigitalCert == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_DigitalCertID == Guid.Empty) _DigitalCertID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _DigitalCert = new DigitalCert(this.PolicyID, mCommunicationSystem);
                        else
                            _DigitalCert = new DigitalCert(_DigitalCertID, mCommunicationSystem);
                    }
                    else
                    {
                        _DigitalCert = new DigitalCert(PrinterID, base.mCommunicationSystem);
                    }
                }
                return _DigitalCert;
            }
            set
            {
                _DigitalCert = value;
            }
        }

        public SystemTimeOutBase SystemTimeOut
        {
            get
            {
                if (_SystemTimeOut == null)
                {
                    if (!this.IsPrinter)
                    {
                        // Unlike the other parts, there is no per-part ID field for the timeout;
                        // the lookup uses PolicyID or _SecurityID.
                        if (this.PolicyID > 0)
                            _SystemTimeOut = SystemTimeOutBase.GetByNewCSSecurityID(this.PolicyID);
                        else
                            _SystemTimeOut = SystemTimeOutBase.GetByNewCSSecurityID(_SecurityID);
                        // The timeout is looked up by the set's ID rather than its own, so a new
                        // record gets its own ID here. Without it, Save would have to supply one.
                        if (_SystemTimeOut.IsNew)
                            _SystemTimeOut.SystemTimeOutID = System.Guid.NewGuid();
                    }
                    else
                    {
                        // The printer branch builds the concrete SystemTimeOut. The stored-policy
                        // branch goes through the base type's lookup.
                        _SystemTimeOut = new SystemTimeOut(PrinterID, base.SecurityService, mCommunicationSystem);
                    }
                }
                return _SystemTimeOut;
            }
            set
            {
                _SystemTimeOut = value;
            }
        }

        public USBPortSecurity USBPortSecurity
        {
            get
            {
                if (_USBPortSecurity == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (_USBPortSecurityID == Guid.Empty) _USBPortSecurityID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            _USBPortSecurity = new USBPortSecurity(this.PolicyID, mCommunicationSystem);
                        else
                            _USBPortSecurity = new USBPortSecurity(_USBPortSecurityID, mCommunicationSystem);
                    }
                    else
                    {
                        _USBPortSecurity = new USBPortSecurity(PrinterID, base.SecurityService, mCommunicationSystem);
                    }
                }
                return _USBPortSecurity;
            }
            set
            {
                _USBPortSecurity = value;
            }
        }


        #endregion Properties

        #region Public Methods
        public override void Save()
        {
            // Generate IDs if empty
            if (!this.IsPrinter)
            {
                // These IDs mirror the lazy getters, so unloaded parts still get a stable ID
                // before the set row is written.
                if (_AdminAccessID == Guid.Empty) _AdminAccessID = System.Guid.NewGuid();
                if (_SNMPID == Guid.Empty) _SNMPID = System.Guid.NewGuid();
                if (_DisableServiceID == Guid.Empty) _DisableServiceID = System.Guid.NewGuid();
                if (_AuthenticationID == Guid.Empty) _AuthenticationID = System.Guid.NewGuid();
                if (_AccessControlID == Guid.Empty) _AccessControlID = System.Guid.NewGuid();
                if (_DiskOverwriteID == Guid.Empty) _DiskOverwriteID = System.Guid.NewGuid();
                if (_DigitalCertID == Guid.Empty) _DigitalCertID = System.Guid.NewGuid();
                if (_McAfeeID == Guid.Empty) _McAfeeID = System.Guid.NewGuid();
                if (_USBPortSecurityID == Guid.Empty) _USBPortSecurityID = System.Guid.NewGuid();

                // All part IDs are filled in just above this call, so the stored set row never
                // holds an empty reference, even for parts that were never loaded. Printer-backed
                // sets skip this step and write no set row.
                SmartSecurityConfigSetBase.SaveToDB(this);
            }

            // Save to DB all object in the ConfigSet
            if (_AdminAccess != null) _AdminAccess.Save();
            if (_SNMPAccess != null) _SNMPAccess.Save();
            if (_DisableServices != null) _DisableServices.Save();
            if (_Authentication != null) _Authentication.Save();
            if (_DiskOverwrite != null) _DiskOverwrite.Save();
            if (_AccessControl != null) _AccessControl.Save();
            if (_DigitalCert != null) _DigitalCert.Save();
            if (_McAfee != null) _McAfee.Save();
            if (_USBPortSecurity != null) _USBPortSecurity.Save();

            if (_SystemTimeOut != null)
            {
                // The timeout part is linked to the set through NewCSSecurityID and not through a
                // field of the set. That link is set at save time so a copied set saves its
                // timeout under the new SecurityID.
                _SystemTimeOut.NewCSSecurityID = this.SecurityID;
                // A timeout part that was assigned through the setter may still have an empty ID,
                // so one is given here before saving.
                if (_SystemTimeOut.SystemTimeOutID == Guid.Empty)
                    _SystemTimeOut.SystemTimeOutID = System.Guid.NewGuid();
                _SystemTimeOut.Save();
            }
        }


        public void Copy()
        {
            // The timeout part is loaded and copied first, while _SecurityID still holds the
            // original value. For a set with no PolicyID, the getter looks the timeout up by
            // _SecurityID, so touching it after the new ID below would load the new set's timeout
            // instead of the source's.
            this.SystemTimeOut.Copy();
            this.SystemTimeOut.SystemTimeOutID = Guid.NewGuid();

            // SecurityIDCopy takes the McAfee ID here, before McAfee.Copy below replaces
            // _McAfeeID; moving this line after that call would store the new value instead.
            this.SecurityIDCopy = this.McAfeeID;
            // From here on the set has its own identity. Every part below is copied under this new
            // ID.
            this._SecurityID = Guid.NewGuid();

            // Each getter forces the part to load before its Copy runs. The part's new ID is then
            // read back into this set's field, so Save writes a set row that points at the copies
            // and not at the originals.
            this.AdminAccess.Copy();
            this._AdminAccessID = _AdminAccess.AdminAccessID;

            
            this.SNMPAccess.Copy();
            this._SNMPID = _SNMPAccess.SNMPID;
                        
            this.DisableServices.Copy();
            this._DisableServiceID = _DisableServices.DisableServiceID;

            this.Authentication.Copy();
            this._AuthenticationID = _Authentication.AuthenticationID;

            this.AccessControl.Copy();
            this._AccessControlID = _AccessControl.AccessControlID;

            this.DiskOverwrite.Copy();
            this._DiskOverwriteID = _DiskOverwrite.DiskOverwriteID;

            this.DigitalCert.Copy();
            this._DigitalCertID = _DigitalCert.DigitalCertID;
            
            this.McAfee.Copy();
            // For McAfee the set's ID comes from SecurityIDFK, not from a McAfee-specific ID
            // property.
            this._McAfeeID = _McAfee.SecurityIDFK;

            this.USBPortSecurity.Copy();
            this._USBPortSecurityID = _USBPortSecurity.USBPortSecurityID;

            // The base copy runs last, after every part and part ID has been switched over.
            base.Copy();
        }

        #endregion Public Methods
    }
}
