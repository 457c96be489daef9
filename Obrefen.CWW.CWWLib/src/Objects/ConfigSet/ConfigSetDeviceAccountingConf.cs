/*
 * Holds one configuration set's device accounting settings as public fields, plus three property
 * wrappers over protected EFI fields. Most typed settings have a companion Set* flag beside them,
 * and the enum values come from DeviceAccountingConf. Only DocuSPPort has a non-default initial
 * value.
 */
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.Objects.ConfigSet
{
	/// <summary>
	/// Device accounting settings of a configuration set.
	/// </summary>
	public class ConfigSetDeviceAccountingConf
	{
		public ConfigSetDeviceAccountingConf()
		{
		}

		public int ConfigSetID;		
		public bool SetPrintActype;
		public bool SetWalkupType;		
		public DeviceAccountingConf.ePrintAccouningType PrintActype;		
		public DeviceAccountingConf.eWalkupAccountingType WalkupType;		
		public bool IsThisValidationServer;		
		public bool SetProtocol;		
		public DeviceAccountingConf.eCommunicationProtocolType CommunicationProtocol;		
		public int CommunicationPort;		
		public ConfigSetDeviceAccountingConf.eValidationModeType ValidationModeType;		
		public bool SetValidationMode;		
		public bool SetValidationScope;		
		public DeviceAccountingConf.ePrintAuthorizationBypass ValidateWalkupUsersOnly;
		public bool OffboxServerDnsAddressing;
		public bool SetValidationFailurePolicy;
		public bool OffboxValidationFailurePolicyAcceptJob;	//false=reject,true=accept
		public bool SetValidationUsers;
		public bool SetThisServerAsValidationServer;

		//-----EFI Accounting-----
		protected int m_EFIConnTimeOut;
		protected bool m_EFIEncryptOn;
		protected bool m_IsEFIDevice;

        /// <summary>
        /// Starts at 631 unless it is assigned.
        /// </summary>
        public int DocuSPPort = 631;
        public bool SetDocuSPProtocol;
        public DocuSPCommunicationProtocol DocuSPProtocol;

		public int EFIConnTimeOut
		{
			get{return m_EFIConnTimeOut;}
			set{m_EFIConnTimeOut = value;}
		}

		public bool EFIEncryptOn
		{
			get{return m_EFIEncryptOn;}
			set{m_EFIEncryptOn = value;}
		}

		public bool IsEFIDevice
		{
			get{return m_IsEFIDevice;}
			set{m_IsEFIDevice = value;}
		}


		/// <summary>
		/// The second group of names are aliases sharing the values 0, 1 and 2, so either spelling
		/// stores and compares as the same integer.
		/// </summary>
		public enum eValidationModeType : int
		{
			OffboxElseOnbox=0,
			Offbox=1,
			Onbox=2,
			// names the job validation control uses
			eValModeOffBoxWhenSupported=OffboxElseOnbox,
			eValModeOffBoxOnly=Offbox,
			eValModeOnBoxOnly=Onbox
		}
	}
	

}
