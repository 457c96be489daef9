using System;
using System.Data.SqlClient;
using System.Linq;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using static Obrefen.CWW.CWWLib.Utility;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.Security;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Service access settings that can be loaded from the database, a policy or a device, and
    /// written back to either store.
    /// </summary>
    public class ServiceAccess : ServiceAccessBase
    {
        /// <summary>
        /// Cached on first device load or save so later calls reuse the same security service
        /// instance.
        /// </summary>
        private Obrefen.CWW.Discovery.ConfigSet.SecurityService _SecurityService = null;

        /// <summary>
        /// Constructor can be used to create a Service Access object to be used for config setting purposes.
        /// </summary>
        /// <param name="serviceAccessID">The GUID of the service access object to create.</param>
        public ServiceAccess(Guid serviceAccessID, CommunicationSystem comm)
            :
            base(serviceAccessID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor that can be used to create a new EipService Access from a 
        /// policy for Config Setting purposes
        /// </summary>
        /// <param name="policyID">The policy ID to load the settings from</param>
        public ServiceAccess(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor can be used to retrieve information stored in the device
        /// </summary>
        /// <param name="printerid"></param>
        public ServiceAccess(long printerid, CommunicationSystem comm)
        {
            // The communication system is set before LoadFromDevice, because reading the device
            // goes through it.
            mCommunicationSystem = comm;
            PrinterID = printerid;
            LoadFromDevice();
        }

        /// <summary>
        /// Only service types present in the device list are touched; every other type keeps its
        /// default of disabled with an empty user list.
        /// </summary>
        protected override void LoadFromDevice()
        {
            if (_SecurityService == null)
                _SecurityService = SecurityService;

            // Without a security service the object keeps the field defaults and the load ends
            // quietly.
            if (_SecurityService == null)
                return;

            // Devices that do not support the list return nothing here, so all services stay
            // disabled.
            if(SecurityService.EipServiceAccessService.EipServiceAccessListIsSupported)
            {
                foreach(EipServiceAccessApplication ea in SecurityService.EipServiceAccessService.EipServiceAccessList)
                {
                    // A type reported by the device but not handled below is ignored. If a type
                    // appears twice, the last entry wins.
                    switch(ea.EipServiceAccessType)
                    {
                        case EipServiceAccessType.Copy:
                            _CopyEnabled = true;
                            _CopyValue = ea.UserList;
                            break;
                        case EipServiceAccessType.NetworkScanning:
                            _NetworkScanningEnabled = true;
                            _NetworkScanningValue = ea.UserList;
                            break;
                        case EipServiceAccessType.Email:
                            _EmailEnabled = true;
                            _EmailValue = ea.UserList;
                            break;
                        case EipServiceAccessType.InternetFax:
                            _InternetFaxEnabled = true;
                            _InternetFaxValue = ea.UserList;
                            break;
                        case EipServiceAccessType.EmbeddedFax:
                            _EmbeddedFaxEnabled = true;
                            _EmbeddedFaxValue = ea.UserList;
                            break;
                        case EipServiceAccessType.SaveJobReprint:
                            _SaveJobReprintEnabled = true;
                            _SaveJobReprintValue = ea.UserList;
                            break;
                        case EipServiceAccessType.ReprintSavedJob:
                            _ReprintSavedJobEnabled = true;
                            _ReprintSavedJobValue = ea.UserList;
                            break;
                        case EipServiceAccessType.CustomServices:
                            _CustomServicesEnabled = true;
                            _CustomServicesValue = ea.UserList;
                            break;
                        case EipServiceAccessType.IDCardCopy:
                            _IDCardCopyEnabled = true;
                            _IDCardCopyValue = ea.UserList;
                            break;
                    }
                }
            }
        }

        protected override void SaveToDevice()
        {
            if (_SecurityService == null)
                _SecurityService = SecurityService;

            // Passes the cached service by reference, so the update call may replace the instance
            // held here.
            ConfigSetApplyResult = SecurityManager.EipServiceAccessUpdateDevice(this, ref _SecurityService, false, false);
        }

        public override void Copy()
        {
            // A fresh ID makes the later save insert a new row instead of overwriting the source
            // row. Setting it also marks the object as changed.
            ServiceAccessID = Guid.NewGuid();
            base.Copy();
        }
    }
}
