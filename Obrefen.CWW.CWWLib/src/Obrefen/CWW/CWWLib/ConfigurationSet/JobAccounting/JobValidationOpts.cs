// CWWLib's JobValidationOpts primitive (not among the files), written from its callers: the job-accounting options of SmartJobAccountingConfigSet and DbaUtil.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    [Serializable, XmlInclude(typeof(JobValidationOpts))]
    public class JobValidationOpts : JobValidationOptsBase
    {
        public JobValidationOpts(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public JobValidationOpts(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public JobValidationOpts(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        /// <summary>ValidationModeValue's off-box and on-box values (ConfigSetDeviceAccountingConf.eValidationModeType Offbox/Onbox).</summary>
        public enum eJobValidationMode { JVM_OFF_BOX_VALIDATION = 1, JVM_ON_BOX_VALIDATION = 2 }

        /// <summary>ValidationScopeValue's values (DeviceAccountingConf.ePrintAuthorizationBypass).</summary>
        public enum eJobValidationScope { JVS_VALIDATE_WALKUPUSERS = 1, JVS_VALIDATE_PRINTJOBS = 2 }

        /// <summary>The result of configuring job-based accounting on the device.</summary>
        public ConfigureJbaDeviceReturnCode DbaReturnCode { get; set; }

        /// <summary>The validation server's address as the job validation control shows it.</summary>
        public string ValidationServerAddress { get; set; }

        /// <summary>Server choices 0 and 1 are this server (DNS name, IP address), 2 another server.</summary>
        public bool ValidatesToThisServer { get { return ValidationServerValue == 0 || ValidationServerValue == 1; } }

        public bool ValidatesToOtherServer { get { return ValidationServerValue == 2; } }

        /// <summary>DeployUsersToDeviceType as the deploy-users choice.</summary>
        public JobAcctDeployUsers DeployUserType
        {
            get { return (JobAcctDeployUsers)DeployUsersToDeviceType; }
            set { DeployUsersToDeviceType = (int)value; }
        }

        protected override void SaveToDevice()
        {

        }
    }
}
