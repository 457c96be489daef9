using System;
using System.Linq;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// The implentation of the McAfeeBase class
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(McAfee))]
    public class McAfee : McAfeeBase
    {
        #region Private Members

        /// <summary>
        /// This member variable holds the encapsulated SecurityService (device object) in a ConfigurationSet.SecurityManager 
        /// (ConfigurationSet object) object
        /// </summary>
        private Obrefen.CWW.Discovery.ConfigSet.SecurityService _SecurityService;

        #endregion
            
        #region Public Properties
        public bool OnDemandLastPerformedEnabled;
        public string OnDemandLastPerformedValue;
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// This constructor initializes the object with the communication system
        /// </summary>
        /// <param name="comm">
        /// The communication system that will be used to communicate with the physical device
        /// </param>
        public McAfee(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// This constructor initializes the object with an existing GUID
        /// </summary>
        /// <param name="McAfeeID">
        /// The GUID for the specified template
        /// </param>
        /// <param name="comm">
        /// Indicates the communication scheme being used to communicate with the device
        /// </param>
        public McAfee(System.Guid McAfeeID, CommunicationSystem comm)
            : base(McAfeeID)
        {
            mCommunicationSystem = comm;
        }

        public McAfee(int policyId, CommunicationSystem comm)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// This constructor reads the device configuration and creates a new template based on it
        /// </summary>
        /// <param name="printerID">
        /// The device to read the configuration from
        /// </param>
        /// <param name="comm">
        /// Indicates the communication scheme being used to communicate with the device
        /// </param>
        public McAfee( long printerID, SecurityService securityService, CommunicationSystem comm )
        {
            // The communication system and PrinterID must be set before LoadFromDevice runs,
            // because loading looks up the printer by that ID.
            this.mCommunicationSystem = comm;
            PrinterID = printerID;
			_SecurityService = securityService;
            LoadFromDevice();
        }

        #endregion
        public override void Copy()
        {

            // A new key is assigned before the base copy so that the copy does not share the
            // security record of the source template.
            SecurityIDFK = Guid.NewGuid();
            base.Copy();
        }
        #region DeviceCommunication
        /// <summary>
        /// This method loads the object with the configuration from the device that was specified in the constructor
        /// </summary>
        protected override void LoadFromDevice()
        {
            // PrinterID is a long but is narrowed to int here, so IDs above Int32.MaxValue would
            // overflow.
            Printer printer = new Printer(Convert.ToInt32(PrinterID));

            string ipAddress = printer.p_ipAddress;

            string registeredServserValue = "";
            EmbedSecurityServiceConfig securityLevelValue = EmbedSecurityServiceConfig.SDE_UNKNOWN;
            bool mcafeeAgentInstalled = false;
            EPOServerStatus ePOServerStatus = EPOServerStatus.SDE_UNKNOWN;

            bool status = false;
            try
            {
                // Reads the embedded security settings through the printer's IP address. On any of
                // the caught exceptions, status stays false.
                status = SecurityAlert.GetEmbeddedSecurityConfiguration(ipAddress, ref securityLevelValue, ref ePOServerStatus, ref mcafeeAgentInstalled, ref registeredServserValue);
            }
            catch (ArgumentException Ex)
            {
                ErrorLog.getInstance().logInfo(Ex.Message);
            }
            catch (System.ServiceModel.EndpointNotFoundException Ex)
            {
                ErrorLog.getInstance().logInfo(Ex.Message);
            }
            catch (InvalidOperationException Ex)
            {
                ErrorLog.getInstance().logInfo(Ex.Message);
            }
            // If the values could not be read, than use stored values
            if (status == true)
            {
                SecurityLevelValue = (Int32)securityLevelValue;
                RegisteredServerValue = registeredServserValue;
            }

            SecurityService service = _SecurityService ?? SecurityService;
            if(service != null && service.AuditLogService!=null)
            {
                // Each *Enabled flag records whether the device supports the setting. The matching
                // value is read only when it is supported, otherwise the existing value is kept.
                _AuditLogOnEnabled = service.AuditLogService.IsAuditLogOnMachineSupported;
                if (_AuditLogOnEnabled)
                    _AuditLogOnValue = service.AuditLogService.AuditLogOnMachineEnabled;

                _AuditLogRemoteTransferEnabled = service.AuditLogService.AuditLogRemoteTransferEnabledSupported;
                if (_AuditLogRemoteTransferEnabled)
                    _AuditLogRemoteTransferEnabledValue = Convert.ToBoolean(service.AuditLogService.AuditLogRemoteTransferEnabled);

                _HostNameandPortEnabled = service.AuditLogService.HostNameandPortSupported;
                if (_HostNameandPortEnabled)
                    _HostNameandPortValue = service.AuditLogService.HostNameandPort;

                _IPAddressandPortEnabled = service.AuditLogService.IPAddressandPortSupported;
                if (_IPAddressandPortEnabled)
                    IPAddressandPortValue = service.AuditLogService.IPAddressandPort;

                _PathEnabled = service.AuditLogService.PathSupported;
                if (_PathEnabled)
                    _PathValue = service.AuditLogService.Path;

                _LoginNameEnabled = service.AuditLogService.LoginNameSupported;
                if (_LoginNameEnabled)
                    _LoginNameValue = service.AuditLogService.LoginName;

                _CodewordEnabled = service.AuditLogService.PasswordSupported;
                if (_CodewordEnabled)
                    _CodewordValue = service.AuditLogService.Password;

                _AuditLogTransferScheduleEnabled = service.AuditLogService.AuditLogTransferScheduleEnableSupported;
                if (_AuditLogTransferScheduleEnabled)
                    _AuditLogTransferScheduleEnabledValue = Convert.ToBoolean(service.AuditLogService.AuditLogTransferScheduleEnabled);

                _AuditLogTransferScheduleTimeEnabled = service.AuditLogService.AuditLogTransferScheduleSupported;
                if (_AuditLogTransferScheduleTimeEnabled)
                    _AuditLogTransferScheduleTimeValue = service.AuditLogService.AuditLogTransferSchedule;
            }
      
        }
        #endregion


        #region SaveToDevice
        /// <summary>
        /// This method sends the configuration to the device which was specified in the constructor
        /// </summary>
        protected override void SaveToDevice()
        {
            // Falls back to the SecurityService property when no service was passed in at
            // construction. The field is passed by ref, so the update may replace it.
            if (_SecurityService == null)
                _SecurityService = SecurityService;
            ConfigSetApplyResult = SecurityManager.McAfeeUpdateDevice(this,
                ref _SecurityService, false, false, (int)PrinterID, false);
        }
        #endregion

    }
}
