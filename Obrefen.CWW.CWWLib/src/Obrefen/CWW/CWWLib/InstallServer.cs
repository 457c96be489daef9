using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.DotNetLib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class is a data container for values related to the server which we are installing to.  
	/// Its purpose is to validate the server exists allow for local caching of some of the basic 
	/// values at the top of the call, instead of always querying the database to get the values.
	/// </summary>
	[Serializable]
	public class InstallServer
	{
        private bool m_serverIs64Bit;
		private string m_ipAddress = "";
		private string m_name = "";
		private string m_DNSName = "";
		private string m_osTypeString = "";
		private Obrefen.DotNetLib.Print.OSType m_osType = Obrefen.DotNetLib.Print.OSType.UNKNOWN;
		private bool m_OSRequiresSignedDrivers = false;


		/// <summary>
		/// Each value read from the database is kept only if it passes validation; otherwise it
		/// stays empty. Without a row, the OS type stays UNKNOWN and the text stays the
		/// "SDE_UNKNOWN" string.
		/// </summary>
		public InstallServer(int computerID, GlobalSettings GS, LanguageDictionary LangObject, string LangID) 
		{
			m_osTypeString = LangObject.getString(LangID, "SDE_UNKNOWN");

			ComputersDB computersDB = new ComputersDB(GS.Dsn);
			using (IDataReader dr = computersDB.getComputerByID(computerID))
			if (dr.Read())
			{
				string ipAddress = Common.getDBString(dr, "c_IPAddress");
				// An empty address is still passed on below to the signing policy and 64-bit
				// checks.
				if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(ipAddress, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.IPAddress))
					m_ipAddress = ipAddress;


				string name = Common.getDBString(dr, "c_Name");
				if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(name, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.DeviceName))
				{		
					m_name = name;
				}				


				string DNSName = Common.getDBString(dr, "c_DNSName");
				if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(DNSName, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.DeviceName))
				{		
					m_DNSName = DNSName;
				}				


				int stringID = Common.getDBInt32( dr, "c_OSTypeStringID");
				// Zero or a negative ID keeps the unknown text.
				if (stringID > 0)
					m_osTypeString = LangObject.getString( LangID, stringID);

				try
				{
					// The cast accepts any integer, even one with no named OSType value.
					m_osType = (Obrefen.DotNetLib.Print.OSType) Common.getDBInt32(dr, "c_OSType");
				}
				catch ( System.Data.SqlClient.SqlException e )
				{
					// Log this exception because we won't raise an exception when this failure happens.
					ErrorLog.getInstance().logInfo( e.Message );
				}
				catch ( ArgumentException e )
				{
					// Log this exception because we won't raise an exception when this failure happens.
					ErrorLog.getInstance().logInfo( e.Message );
				}
			}

			Obrefen.DotNetLib.Print.PrintServer xrxPrintServer = new Obrefen.DotNetLib.Print.PrintServer();

			//Later servers always require signed drivers
			if (m_osType >= Obrefen.DotNetLib.Print.OSType.WIN_XP64)
				m_OSRequiresSignedDrivers = true;
			else { if (m_osType == Obrefen.DotNetLib.Print.OSType.WIN_XP32) {
				//check the driver signing policy and set the fragment accordingly
				Obrefen.DotNetLib.Print.DriverSigningPolicyType DSP = Obrefen.DotNetLib.Print.DriverSigningPolicyType.Ignore;
				int dsp = (int)xrxPrintServer.GetDriverSigningPolicy(m_ipAddress, out DSP);

				// Warn or any stricter policy counts as requiring signed drivers. This relies on
				// the enum order.
				if (DSP >= Obrefen.DotNetLib.Print.DriverSigningPolicyType.Warn)
                {
				    m_OSRequiresSignedDrivers = true;
                }
			}
			}
            // Checked even when the address is empty.
            m_serverIs64Bit = Obrefen.CWW.CWWLib.Computers.Is64Bit(m_ipAddress);
		}

		public string IPAddress
		{
			get { return m_ipAddress; }
		}
        public string Name
        {
            get { return m_name; }
        }
        public string DNSName
        {
            get { return m_DNSName; }
        }

		public string OSTypeString 
		{
			get { return m_osTypeString; }
		}

		public Obrefen.DotNetLib.Print.OSType  OSType
		{
			get { return m_osType; }
		}

		public bool OSRequiresSignedDrivers
		{
			get { return m_OSRequiresSignedDrivers; }
		}
        public bool Is64Bit
        {
            get { return m_serverIs64Bit; }
        }

	} // end class InstallServer
}
