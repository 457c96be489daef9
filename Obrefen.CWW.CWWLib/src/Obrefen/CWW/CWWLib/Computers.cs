using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.DirectoryServices;
using System.EnterpriseServices;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using Obrefen.DeviceManagement.Data.PrintControl; //quotauser
using MimeZo.Services.API.Client.DotNetServiced;
using Obrefen.CWW.XrxDiscoveryConst;



namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Represents a computer (print server) and the operations that keep its data up-to-date.
	/// </summary>
	[Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
	public class Computers : Base, Obrefen.CWW.Discovery.ComputerDiscovery.IComputerDiscovery
	{

		//TASK NAMES:
		/// <summary>
		/// Task name used for adding a managed print server.
		/// </summary>
		public const string AddManagedPrintServerTaskName = "AddManagedPrintServerTask";
		/// <summary>
		/// Task name used for getting print servers in a domain.
		/// </summary>
		public const string DiscoverComputersInDomainTaskName = "DiscoverComputersInDomainTask";

		/*======================================*/
		/* private variables */
		private int m_computerID;
		private string m_name;
		private string m_ipAddress;
		private string m_dnsName;
		private int m_osType;
		private int m_pollingSettings;
		private bool m_isLocal = false;

		/// <summary>
		/// The low 7 bits of a HowDiscovered value hold the flag, and the discovery method sits
		/// above them. Changing this breaks the decoding of every value already stored with the old
		/// shift.
		/// </summary>
		public const int DISCOVERY_METHOD_SHIFT = 7;

		[Obsolete( "Don't use Computers(); use Computers( GlobalSettings GS ) instead" )]
		public Computers() : base()
		{
		}

		public Computers( IGlobalSettings GS )
			: base( GS )
		{
		}

		public Computers( IGlobalSettings GS, int computerID )
			: base( GS )
		{
			m_computerID = computerID;
			Initialize( computerID );
		}

		public void Initialize( int computerID )
		{
			ComputersDB sqlComputers = new ComputersDB( GS.Dsn );
			using( IDataReader reader = sqlComputers.getComputerByID( computerID ) )
			{
				if( ( reader != null ) && ( reader.Read() ) )
				{
					m_name = getDBString( reader, "c_Name" );
					m_ipAddress = getDBString( reader, "c_IPAddress" );
					m_dnsName = getDBStringEmpty( reader, "c_DNSName" );
					m_osType = getDBInt32( reader, "c_OSType" );
					m_pollingSettings = getDBInt32( reader, "c_PollingSettings" );
				}
			}
			// A computer whose name matches the local machine name, ignoring case, is flagged
			// local. Its stored IP is replaced with the loopback address, so later calls reach it
			// locally.
			if( null != m_name && m_name.Equals( System.Environment.MachineName, StringComparison.InvariantCultureIgnoreCase ) )
			{
				m_isLocal = true;
				m_ipAddress = "127.0.0.1";
			}

		}

		public int ComputerID
		{
			get
			{
				return m_computerID;
			}
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}
		public string IPAddress
		{
			get
			{
				return m_ipAddress;
			}
		}

		public string DNSName
		{
			get
			{
				return m_dnsName;
			}
		}

		public int ComputerOSType
		{
			get
			{
				return m_osType;
			}
		}

		public int PollingSettings
		{
			get
			{
				return m_pollingSettings;
			}
		}

		public bool IsLocal
		{
			get
			{
				return m_isLocal;
			}
		}


		/// <summary>
		/// Pushes updated data for one computer into Computers and, if called from ImportComputers(), marks it as imported.
		/// </summary>
		/// <param name="dReader">IDataReader to read one record</param>
		/// <param name="objDisc">Parameter of remote discovery interface type</param>
		/// <returns>Return code from SQL call, or -5 if the call threw an exception</returns>
		//NOTE: objDisc interface parameter significantly easier than the class type
		public int importOneComputer( string strCallerContext, IDataReader dReader, ref IDiscovery objDisc )
		{
			string domainName, compUID, compNameCurrent, nameDNS, nameActiveDirectory, domNamePrevious;
			string bestIPAddress, bestMACAddress, osVersion, osBuildNumber, osComment, osManufacturer, osSerialNumber, osSPLevel, osOwner, osTimeZone;
			int compRowID, osTypeID, osTypeEX, cpuNumberOfProcessors, cpuSpeedMhz, cpuLoadPercent;
			string cpuType;
			int devType;
			string devSerialNumber, devManufacturer, devModel;
			int devChassisType, physMemTotalMB, physMemFreeMB, hDiskTotalMB, hDiskFreeMB, hDiskSpoolerFreeMB;
			string devBIOSVersion;
			DateTime discoveryDate,basicFetchTime,basicAttemptTime,detailFetchTime,detailAttemptTime;
			int basicDataStatusCode, detailDataStatusCode, combinedStatusCode, combinedStatusCodeStringID,osTypeStringID,osTypeEXStringID;

			string icon;
			// Stays at -5 when any of the caught exception types is thrown by the update, and that
			// is what the caller sees.
			int intSPRetVal = -5;

			domainName = getDBString( dReader, "do_DomName" );
			compRowID = getDBInt32( dReader, "co_CompRowID" );
			compUID = getDBString( dReader, "co_CompUID" );
			compNameCurrent = getDBString( dReader, "co_CompNameCurrent" );
			nameDNS = getDBString( dReader, "co_NameDNS" );
			nameActiveDirectory = getDBString( dReader, "co_NameActiveDirectory" );
			domNamePrevious = getDBString( dReader, "co_DomNamePrevious" );

			bestIPAddress = getDBString( dReader, "co_BestIPAddress" );
			bestMACAddress = getDBString( dReader, "co_BestMACAddress" );
			osTypeID = getDBInt32( dReader, "co_OSTypeID" );
			osVersion = getDBString( dReader, "co_OSVersion" );
			osBuildNumber = getDBString( dReader, "co_OSBuildNumber" );
			osComment = getDBString( dReader, "co_OSComment" );
			osManufacturer = getDBString( dReader, "co_OSManufacturer" );
			osSerialNumber = getDBString( dReader, "co_OSSerialNumber" );
			osSPLevel = getDBString( dReader, "co_OSServicePackLevel" );
			osOwner = getDBString( dReader, "co_OSOwnerName" );
			osTimeZone = getDBString( dReader, "co_OSTimeZone" );

			cpuNumberOfProcessors = getDBTinyInt( dReader, "co_CPUNumberOfProcessors", -1 );
			cpuType = getDBString( dReader, "co_CPUType" );
			cpuSpeedMhz = getDBInt32( dReader, "co_CPUSpeedMhz", -1 );
			cpuLoadPercent = getDBInt32( dReader, "co_CPULoadPercent", -1 );

			devType = getDBInt32( dReader, "co_DevType", -1 );
			devSerialNumber = getDBString( dReader, "co_DevSerialNumber" );
			devManufacturer = getDBString( dReader, "co_DevManufacturer" );
			devModel = getDBString( dReader, "co_DevModel" );
			devChassisType = getDBInt32( dReader, "co_DevChassisTypeBitField" );
			devBIOSVersion = getDBString( dReader, "co_DevBIOSVersion" );

			physMemTotalMB = getDBInt32( dReader, "co_PhysMemTotalMB", -1 );
			physMemFreeMB = getDBInt32( dReader, "co_PhysMemFreeMB", -1 );

			hDiskTotalMB = getDBInt32( dReader, "co_HDiskTotalMB", -1 );
			hDiskFreeMB = getDBInt32( dReader, "co_HDiskFreeMB", -1 );
			hDiskSpoolerFreeMB = getDBInt32( dReader, "co_HDiskSpoolerFreeMB", -1 );

			discoveryDate = getDBDateTime( dReader, "co_DiscoveryDate" );
			basicFetchTime = getDBDateTime( dReader, "co_BasicFetchTime" );
			basicAttemptTime = getDBDateTime( dReader, "co_BasicAttemptTime" );
			detailFetchTime = getDBDateTime( dReader, "co_DetailFetchTime" );
			detailAttemptTime = getDBDateTime( dReader, "co_DetailAttemptTime" );
			basicDataStatusCode = getDBInt32( dReader, "co_BasicDataStatusCode", 0 );
			detailDataStatusCode = getDBInt32( dReader, "co_DetailDataStatusCode", 0 );

			//Stringify these enum values
			combinedStatusCode = (int)getCombinedStatus( (enumBasicDataStatusCodes)basicDataStatusCode, (enumDetailedDataStatusCodes)detailDataStatusCode );
			combinedStatusCodeStringID = getCombinedStatusStringID( (enumCombinedStatusCodes)combinedStatusCode );
			icon = getCombinedStatusIcon( (enumCombinedStatusCodes)combinedStatusCode );

			// The discovery OS id is mapped in two steps: first to OSTypeEX, then to the coarser
			// OSType. For example, a discovered Win2008r2 becomes OSTypeEX.Win2008r2 and then
			// OSType.Win7_64. Ids that are not listed end as Unknown in both.
			Obrefen.DotNetLib.Print.OSTypeEX tempOsTypeEX = ConvertDiscoveryOsTypeIdToOSTypeEX( osTypeID );
			Obrefen.DotNetLib.Print.OSType tempOsType = convertOSTypeEXtoOSType( tempOsTypeEX );


			// osTypeID is overwritten here, so the value stored is the OSType, not the raw
			// discovery id read from the reader.
			osTypeID = (int)tempOsType;
			osTypeStringID = getOSTypeStringID( (Obrefen.DotNetLib.Print.OSType)osTypeID );
			osTypeEX = (int)tempOsTypeEX;
			osTypeEXStringID = getOSTypeEXStringID( tempOsTypeEX );

			// Trimming happens only when the value is non-null. A null address or MAC is passed on
			// as null.
			if( null != bestIPAddress )
				bestIPAddress = bestIPAddress.Trim( );

			if( null != bestMACAddress )
				bestMACAddress = bestMACAddress.Trim( );


			// update/add Computers record
			string strLoggingContext = "\nComputers.cs: importOneComputer(): ";
			string strExDetail = "";
			ComputersDB dbComps = new ComputersDB( GS.Dsn );

			// Runs before the import update. The step clears the incoming IP from every other
			// computer, so after the import only this computer holds that address.
			NullifyAnyOtherComputerWithIPAddress( compNameCurrent, bestIPAddress );

			try
			{
				intSPRetVal = dbComps.UpdateComputerViaImport( domainName, compUID, compNameCurrent, nameDNS, nameActiveDirectory, domNamePrevious, bestIPAddress,
					bestMACAddress, osTypeID, osTypeStringID, osTypeEX, osTypeEXStringID, osVersion, osBuildNumber, osComment, osManufacturer, osSerialNumber, osSPLevel, osOwner,
					osTimeZone, cpuNumberOfProcessors, cpuType, cpuSpeedMhz, cpuLoadPercent, devType, devSerialNumber, devManufacturer, devModel,
					devChassisType, devBIOSVersion, physMemTotalMB, physMemFreeMB, hDiskTotalMB, hDiskFreeMB, hDiskSpoolerFreeMB, discoveryDate,
					basicDataStatusCode, basicFetchTime, basicAttemptTime, detailDataStatusCode, detailFetchTime, detailAttemptTime, combinedStatusCode, combinedStatusCodeStringID, icon );
			}
			catch( ArgumentException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( InvalidCastException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( InvalidOperationException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( SqlException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( ConfigurationErrorsException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( System.IO.IOException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( FormatException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}
			catch( OverflowException ex )
			{
				strExDetail = "\nComputers_Import SP threw an exception: " + ex.ToString();
				Logger.logError( strCallerContext + strLoggingContext + strExDetail );
			}

			// Runs whether or not the update above succeeded or threw one of the caught
			// exceptions. So the discovery row is marked imported even when the Computers record
			// was not written.
			DiscoDB dbDisco = new DiscoDB( GS.DiscoDsn );
			dbDisco.markComputerImported( compRowID );


			if( GS.Verbose )
			{
				strExDetail = string.Format( "\nSP Ret={0} Comp={1} Dom={2} PrevDom={3}", intSPRetVal.ToString( ), compNameCurrent, domainName, domNamePrevious );
				Logger.logInfo( strCallerContext + strLoggingContext + strExDetail );
			}

			return intSPRetVal;
		}

		/// <summary>
		/// Callback function that adds or updates computers discovered by any of the 4 domain discovery methods.  This method is
		/// called by the Discovery Web service after it has found a set of computers in any domain (since the domain names might be different).
		/// </summary>
		/// <param name="strDomainName">any valid domain name (string)</param>
		/// <param name="scCompNames">A StringCollection of computer names</param>
		public void ComputerDiscoveryCallBack( int methodPk, string strDomainName, System.Collections.Specialized.StringCollection scCompNames )
		{
			string strLoggingContext = "\nComputers.cs: ComputerDomainDiscoveryCallBack(): ";

			if( null == strDomainName || 0 == strDomainName.Length )
				strDomainName = "";

			try
			{
				// Get cww domain ID
				DomainsDB domainDB = new DomainsDB( GS.Dsn );
				int domainID = domainDB.getRecordIDByName( strDomainName );

				// A result of -1 means the domain has no record yet. The FQDN is then taken from
				// the first computer name, so this path expects scCompNames to hold at least one
				// entry.
				if( -1 == domainID )
				{
					IDiscovery objDisc = Common.getDiscovery();
					Obrefen.CWW.Discovery.ComputerDiscovery.Computer currComp = objDisc.GetComputersDomainSync( scCompNames[0] );
					domainID = domainDB.addDomainForServer( strDomainName, currComp.DomainNameFQDN == null ? "" : currComp.DomainNameFQDN );
				}

				ComputersDB computerDB = new ComputersDB( GS.Dsn );
				// Every computer in this batch gets the same value: flag 1 with methodPk in the
				// upper bits.
				int discoveryMethod = SetDiscoveryMethodInHowDiscoveredFlag( 1, methodPk );
				// Make sure computer is in Computers. Mark as domain import. Record which domain activity by ID. 
				for( int i = 0; i < scCompNames.Count; i++ )
				{
					int compID = computerDB.getComputerIDByName( scCompNames[i] );
					// A result of 0 means no computer with this name exists, so a new row is
					// inserted instead of updating an existing one.
					if( 0 == compID )
						// This computer is new, add it to the Computers table, and mark it with domain imported status
						computerDB.addDomainImportComputer( domainID, scCompNames[i], discoveryMethod );
					else
						// change the computer status to domain import if not already
						computerDB.updateToDomainImportStatus( domainID, compID );
				}
			}
			catch( ArgumentException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( InvalidCastException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( InvalidOperationException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( SqlException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( ConfigurationErrorsException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( System.IO.IOException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( FormatException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
			catch( OverflowException ex )
			{
				HandleExceptionInComputerDiscoveryCallBack( methodPk, strDomainName, scCompNames, ex );
			}
		}

		private void HandleExceptionInComputerDiscoveryCallBack( int methodPk, string strDomainName, System.Collections.Specialized.StringCollection scCompNames, Exception ex )
		{
			StringBuilder sb = new StringBuilder( 100 );
			sb.Append( "ComputerDiscoveryCallBack caught exception" );
			sb.Append( "\nmethodPk=" );
			sb.Append( methodPk.ToString( ) );
			sb.Append( "\nstrDomainName=" );
			if( null != strDomainName )
				sb.Append( strDomainName );
			else
				sb.Append( "null" );
			sb.Append( "\nscCompNames.Count=" );
			if( null != scCompNames )
			{
				sb.Append( scCompNames.Count.ToString( ) );
				foreach( string s in scCompNames )
				{
					if( null != s )
					{
						sb.Append( "\n" );
						sb.Append( s );
					}
					else
						sb.Append( "\nnull str in scCompNames" );
				}
			}
			else
				sb.Append( "null" );
			sb.Append( "\nex.ToString()=" );
			sb.Append( ex.ToString( ) );
			Logger.logError( sb.ToString( ), ex );
		}


		/// <summary>
		/// This function finds any other computer that is already using the specified IP
		/// address and assigns it "null"
		/// </summary>
		/// <param name="searchIPAddress">IP address to use as key in search</param>
		public void NullifyAnyOtherComputerWithIPAddress( string excludedComputerName, string searchIPAddress )
		{
			string strBestIPAddress = searchIPAddress;

			//Address can be null, and that is acceptable
			if( ( null == strBestIPAddress ) || ( !( strBestIPAddress.Length > 0 ) ) )
				return;

			ComputersDB dbComputers = new ComputersDB( GS.Dsn );

			// The below code is designed to make sure the compter corresponding to excludedComputerName 
			// will be omitted from the set that is returned from getAllComputerIDsByIPAddress()
			string computerNameForCurrentRecord = null;

			using( IDataReader result = dbComputers.getAllComputerIDsByIPAddress( strBestIPAddress ) )
			{
				// Each row is another computer holding searchIPAddress. The row named
				// excludedComputerName is skipped by a lowercase comparison. Rows whose ID is 0 or
				// negative are skipped as well.
				while( result.Read() )
				{
					int computersID = (int)result["c_ComputersID"];
					if( computersID > 0 )
						computerNameForCurrentRecord = dbComputers.getComputerNameByID( computersID );
					else
						continue;
					if( null != computerNameForCurrentRecord )
					{
						computerNameForCurrentRecord = computerNameForCurrentRecord.ToLower();
						if( computerNameForCurrentRecord.CompareTo( excludedComputerName.ToLower() ) == 0 )
						{
							continue;
						}
					}

					// Besides clearing the address, the status of the displaced computer is reset.
					// Basic and detail status go to 0, and the combined code, its string ID and
					// its icon are recomputed from that pair.
					string nullIPAddress = null;
					RecordUpdater recComputer = new RecordUpdater( computersID, "computers", Dsn, "c_ComputersID" );
					DataRow computerRow = recComputer.Row;
					computerRow["c_IPAddress"] = nullIPAddress;
					int basicStatusCode = 0;
					int detailStatusCode = 0;
					int combinedStatusCode = (int)getCombinedStatus( (enumBasicDataStatusCodes)basicStatusCode, (enumDetailedDataStatusCodes)detailStatusCode );
					computerRow["c_BasicStatusCode"] = basicStatusCode;
					computerRow["c_DetailedStatusCode"] = detailStatusCode;
					computerRow["c_CombinedStatusCode"] = combinedStatusCode;
					computerRow["c_CombinedStatusCodeStringID"] = getCombinedStatusStringID( (enumCombinedStatusCodes)combinedStatusCode );
					computerRow["c_icon"] = getCombinedStatusIcon( (enumCombinedStatusCodes)combinedStatusCode );
					recComputer.Update();
				}
			}
		}

		/// <summary>
		/// Returns the stringID for a OSTypeEX from the language strings
		/// </summary>
		/// <param name="osTypeEX">TypeEX value</param>
		/// <returns>The string id as an int, or 0 for Unknown</returns>
		public int getOSTypeEXStringID( Obrefen.DotNetLib.Print.OSTypeEX osTypeEX )
		{
			LanguageDB languageDB = new LanguageDB( GS.Dsn );
			return languageDB.getStringID( Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute.GetLocalizationEnum( osTypeEX ) );
		}


		public static Obrefen.DotNetLib.Print.OSTypeEX ConvertDiscoveryOsTypeIdToOSTypeEX( int discoveryOsTypeId )
		{
			Obrefen.DotNetLib.Print.OSTypeEX osTypeEX = 0; //Unknown;

			switch( (Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM)discoveryOsTypeId )
			{
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win7: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win7; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win7_64:osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win7_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win7_2008r2: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win7_2008r2; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2008r2: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2008r2; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Vista: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Vista; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Vista_64: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Vista_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2008: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2008; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2008_64: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2008_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2003: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2003; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Winxp: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Winxp; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Winxp_64: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Winxp_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Winnt4: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Winnt4; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.WinCE: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.WinCE; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Lin: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Lin; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win10_32: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win10_32; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win10_64: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win10_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2012_32: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2012_32; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2012_64: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2012_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win2012r2_64: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win2012r2_64; break;
				case Obrefen.CWW.Discovery.ComputerDiscovery.Computer.OS_TYPE_ENUM.Win81_2012r2: osTypeEX = Obrefen.DotNetLib.Print.OSTypeEX.Win81_2012r2; break;
				default:
					osTypeEX = 0; //Unknown;
					break;
			}
			return osTypeEX;
		}

		public Obrefen.DotNetLib.Print.OSType	convertOSTypeEXtoOSType(
			Obrefen.DotNetLib.Print.OSTypeEX osTypeEXvar)
		{
			Obrefen.DotNetLib.Print.OSType osType;

			switch (osTypeEXvar)
			{
				case Obrefen.DotNetLib.Print.OSTypeEX.Win7:
					osType = Obrefen.DotNetLib.Print.OSType.Win7;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Win7_64:
				case Obrefen.DotNetLib.Print.OSTypeEX.Win7_2008r2:
				case Obrefen.DotNetLib.Print.OSTypeEX.Win2008r2:
					osType = Obrefen.DotNetLib.Print.OSType.Win7_64;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Vista:
				case Obrefen.DotNetLib.Print.OSTypeEX.Win2008:
					osType = Obrefen.DotNetLib.Print.OSType.Vista;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Vista_64:
				case Obrefen.DotNetLib.Print.OSTypeEX.Win2008_64:
					osType = Obrefen.DotNetLib.Print.OSType.Vista_64;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Winxp:
					osType = Obrefen.DotNetLib.Print.OSType.Winxp;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Winxp_64:
					osType = Obrefen.DotNetLib.Print.OSType.Winxp_64;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Win2003:
					osType = Obrefen.DotNetLib.Print.OSType.Win2003;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Winnt4:
					osType = Obrefen.DotNetLib.Print.OSType.Winnt4;
					break;
				case Obrefen.DotNetLib.Print.OSTypeEX.Lin:
					osType = Obrefen.DotNetLib.Print.OSType.Linux;
					break;

				case Obrefen.DotNetLib.Print.OSTypeEX.Win10_32:
					osType = Obrefen.DotNetLib.Print.OSType.Win10_32;
					break;

				case Obrefen.DotNetLib.Print.OSTypeEX.Win10_64:
					osType = Obrefen.DotNetLib.Print.OSType.Win10_64;
					break;

				case Obrefen.DotNetLib.Print.OSTypeEX.Win2012_32:
					osType = Obrefen.DotNetLib.Print.OSType.Win2012_32;
					break;

				case Obrefen.DotNetLib.Print.OSTypeEX.Win2012_64:
				case Obrefen.DotNetLib.Print.OSTypeEX.Win2012r2_64:
					osType = Obrefen.DotNetLib.Print.OSType.Win2012_64;
					break;

				case Obrefen.DotNetLib.Print.OSTypeEX.Win81_2012r2:
					osType = Obrefen.DotNetLib.Print.OSType.Win81_2012r2;
					break;


				default:
					osType = Obrefen.DotNetLib.Print.OSType.Unknown;
					break;
			}
			return osType;
		}

		/// <summary>
		/// The basic status wins over the detail status. The detail code is looked at only when the
		/// basic status is OK. With basic OK, an Unknown or unlisted detail code still gives OK.
		/// Basic Unknown gives Unknown, and any unlisted basic code gives OK.
		/// </summary>
		public enumCombinedStatusCodes getCombinedStatus( enumBasicDataStatusCodes enumBasicStatus, enumDetailedDataStatusCodes enumDetailedStatus )
		{
			enumCombinedStatusCodes enumCombined;
			switch( enumBasicStatus )
			{
				case enumBasicDataStatusCodes.Unknown:
					enumCombined = enumCombinedStatusCodes.Unknown;
					break;
				case enumBasicDataStatusCodes.OK:
					switch( enumDetailedStatus )
					{
						case enumDetailedDataStatusCodes.Unknown:
						case enumDetailedDataStatusCodes.OK:
							enumCombined = enumCombinedStatusCodes.OK;
							break;
						case enumDetailedDataStatusCodes.AccessDenied:
							enumCombined = enumCombinedStatusCodes.AccessDenied;
							break;
						case enumDetailedDataStatusCodes.ClassNotRegistered:
							enumCombined = enumCombinedStatusCodes.ClassNotRegistered;
							break;
						case enumDetailedDataStatusCodes.RPCServerUnavailable:
							enumCombined = enumCombinedStatusCodes.RPCServerUnavailable;
							break;
						case enumDetailedDataStatusCodes.WMIFailedToConnect:
							enumCombined = enumCombinedStatusCodes.WMIFailedToConnect;
							break;
						case enumDetailedDataStatusCodes.WMICallWasRejectedByCallee:
							enumCombined = enumCombinedStatusCodes.WMICallWasRejectedByCallee;
							break;

						default:
							enumCombined = enumCombinedStatusCodes.OK; break;
					}
					break;
				case enumBasicDataStatusCodes.DNSUnableToResolveNameNoIPAddress:
					enumCombined = enumCombinedStatusCodes.DNSUnableToResolveNameNoIPAddress;
					break;
				case enumBasicDataStatusCodes.PingFailed:
					enumCombined = enumCombinedStatusCodes.PingFailed;
					break;
				case enumBasicDataStatusCodes.DNSReverseLookupFailed:
					enumCombined = enumCombinedStatusCodes.DNSReverseLookupFailed;
					break;
				case enumBasicDataStatusCodes.DNSForwardReverseNamesDiffer:
					enumCombined = enumCombinedStatusCodes.DNSForwardReverseNamesDiffer;
					break;
				default:
					enumCombined = enumCombinedStatusCodes.OK;
					break;
			}
			return enumCombined;
		}

		/// <summary>
		/// Gets the stringID for the specified combined status code from the language strings.
		/// </summary>
		/// <param name="enumStatus">Integer representing the combined status code.</param>
		/// <returns>The string id as an integer or zero</returns>
		public int getCombinedStatusStringID( enumCombinedStatusCodes enumStatus )
		{
			int rtnVal;
			LanguageDB DB = new LanguageDB( GS.Dsn );
			string strDBLookup = "";
			// Every combined code is translated into a language key, and that key is looked up for
			// its string ID. Unlisted codes fall back to the SDE_OK key. Keep these keys in step
			// with getStatusString, which maps the same codes to the same keys.
			switch( enumStatus )
			{
				case enumCombinedStatusCodes.PendingDiscovery:
					strDBLookup = "SDE_PENDING_DISCOVERY";
					break;
				case enumCombinedStatusCodes.OK:
					strDBLookup = "SDE_OK";
					break;
				case enumCombinedStatusCodes.AccessDenied:
					strDBLookup = "SDE_ACCESS_SERVER_DENIED";
					break;
				case enumCombinedStatusCodes.ClassNotRegistered:
					strDBLookup = "SDE_DETAILED_INFORMATION_RETRIEVAL";
					break;
				case enumCombinedStatusCodes.RPCServerUnavailable:
					strDBLookup = "SDE_TARGET_COMPUTER_RPC";
					break;
				case enumCombinedStatusCodes.WMIFailedToConnect:
					strDBLookup = "SDE_WMI_FAILED_CONNECT";
					break;
				case enumCombinedStatusCodes.DNSReverseLookupFailed:
					strDBLookup = "SDE_REVERSE_DNS_LOOKUP";
					break;
				case enumCombinedStatusCodes.WMICallWasRejectedByCallee:
					strDBLookup = "SDE_TARGET_COMPUTER_REJECTED";
					break;
				case enumCombinedStatusCodes.Unknown:
					strDBLookup = "SDE_UNKNOWN";
					break;
				case enumCombinedStatusCodes.DNSUnableToResolveNameNoIPAddress:
					strDBLookup = "SDE_DNS_NAME_NOT";
					break;
				case enumCombinedStatusCodes.PingFailed:
					strDBLookup = "SDE_COMPUTER_PING_FAILED";
					break;
				case enumCombinedStatusCodes.DNSForwardReverseNamesDiffer:
					strDBLookup = "SDE_FORWARD_REVERSE_DNS";
					break;
				default:
					strDBLookup = "SDE_OK";
					break;
			}

			rtnVal = DB.getStringID( strDBLookup );

			return rtnVal;
		}
		public static string getStatusString( enumCombinedStatusCodes enumStatus )
		{
			string rtnString = "";

			switch( enumStatus )
			{
				case enumCombinedStatusCodes.PendingDiscovery:
					rtnString = "SDE_PENDING_DISCOVERY";
					break;
				case enumCombinedStatusCodes.OK:
					rtnString = "SDE_OK";
					break;
				case enumCombinedStatusCodes.AccessDenied:
					rtnString = "SDE_ACCESS_SERVER_DENIED";
					break;
				case enumCombinedStatusCodes.ClassNotRegistered:
					rtnString = "SDE_DETAILED_INFORMATION_RETRIEVAL";
					break;
				case enumCombinedStatusCodes.RPCServerUnavailable:
					rtnString = "SDE_TARGET_COMPUTER_RPC";
					break;
				case enumCombinedStatusCodes.WMIFailedToConnect:
					rtnString = "SDE_WMI_FAILED_CONNECT";
					break;
				case enumCombinedStatusCodes.DNSReverseLookupFailed:
					rtnString = "SDE_REVERSE_DNS_LOOKUP";
					break;
				case enumCombinedStatusCodes.WMICallWasRejectedByCallee:
					rtnString = "SDE_TARGET_COMPUTER_REJECTED";
					break;
				case enumCombinedStatusCodes.Unknown:
					rtnString = "SDE_UNKNOWN";
					break;
				case enumCombinedStatusCodes.DNSUnableToResolveNameNoIPAddress:
					rtnString = "SDE_DNS_NAME_NOT";
					break;
				case enumCombinedStatusCodes.PingFailed:
					rtnString = "SDE_COMPUTER_PING_FAILED";
					break;
				case enumCombinedStatusCodes.DNSForwardReverseNamesDiffer:
					rtnString = "SDE_FORWARD_REVERSE_DNS";
					break;
				default:
					rtnString = "SDE_OK"; break;
			}

			return rtnString;
		}


		public string getCombinedStatusIcon( enumCombinedStatusCodes enumStatus )
		{
			string strRtnValue;

			// The icon names begin with a digit: 0 pending, 1 error, 2 warning, 3 okay. Unknown
			// and the DNS and ping failures show as error. The WMI, RPC and access failures show
			// as warning. Unlisted codes show as okay.
			switch( enumStatus )
			{
				case enumCombinedStatusCodes.PendingDiscovery:
					strRtnValue = "0unknown";
					break;
				case enumCombinedStatusCodes.OK:
					strRtnValue = "3okay";
					break;
				case enumCombinedStatusCodes.AccessDenied:
					strRtnValue = "2warning";
					break;
				case enumCombinedStatusCodes.ClassNotRegistered:
					strRtnValue = "2warning";
					break;
				case enumCombinedStatusCodes.RPCServerUnavailable:
					strRtnValue = "2warning";
					break;
				case enumCombinedStatusCodes.WMIFailedToConnect:
					strRtnValue = "2warning";
					break;
				case enumCombinedStatusCodes.DNSReverseLookupFailed:
					strRtnValue = "2warning";
					break;
				case enumCombinedStatusCodes.WMICallWasRejectedByCallee:
					strRtnValue = "2warning";
					break;
				case enumCombinedStatusCodes.Unknown:
					strRtnValue = "1error";
					break;
				case enumCombinedStatusCodes.DNSUnableToResolveNameNoIPAddress:
					strRtnValue = "1error";
					break;
				case enumCombinedStatusCodes.PingFailed:
					strRtnValue = "1error";
					break;
				case enumCombinedStatusCodes.DNSForwardReverseNamesDiffer:
					strRtnValue = "1error";
					break;
				default:
					strRtnValue = "3okay"; break;
			}
			return strRtnValue;
		}

		public bool IsQueueEnumerationSupportedOnOS( Obrefen.DotNetLib.Print.OSType enumOSType, Obrefen.DotNetLib.Print.OSTypeEX enumOSTypeEX )
		{
			// Depends on the order of the enum values. Any OSType or OSTypeEX value at or above
			// Win7 counts as supporting queue enumeration, including every value declared after
			// Win7.
			if( enumOSType >= Obrefen.DotNetLib.Print.OSType.Win7 ) return true; else
			if( enumOSTypeEX >= Obrefen.DotNetLib.Print.OSTypeEX.Win7 ) return true;
			return false;
		}

		/// <summary>
		/// Provide the name of the server associated with the given Queue ID.
		/// </summary>
		/// <param name="intQueueID">The datbase row ID for the queue.</param>
		/// <returns>The name of the server or an empty string.</returns>
		public string getComputerNameByQueueID( int intQueueID )
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Computers_GetComputerNameByQueueID", conn );
			cmd.Parameters.Add( "@q_queueID", intQueueID );

			// Output parameters are not created automatically from the procedure, so the server
			// name is returned through this 255-character parameter.
			SqlParameter returnParm = new SqlParameter();	//you need to add a param for this manually
			returnParm.Direction = ParameterDirection.Output;
			returnParm.ParameterName = "@c_Name";
			returnParm.SqlDbType = SqlDbType.NVarChar;
			returnParm.Size = 255;
			cmd.Parameters.Add( returnParm );

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
			return returnParm.Value.ToString();
		}


		/// <summary>
		/// private function that confirms and updates server's IP address
		/// </summary>
		/// <param name="serverID">to update</param>
		/// <param name="ipAddress">to update</param>
		/// <returns></returns>
		public bool reconcileServerIP( int serverID, ref string ipAddress )
		{
			bool retVal = false;
			ComputersDB dbComp = new ComputersDB( GS.Dsn );
			using( IDataReader dr = dbComp.getComputerByID( serverID ) )
			{
				if( dr.Read() )
				{
					// The name may be a fully qualified name. It is resolved as stored, and its
					// lowercased resolved host name is written back as the DNS name.
					string serverName = (string)dr["c_Name"];	//possibly a fqdn
					// A NULL OS type in the database is treated as Unknown, so the update below
					// never receives a DB null.
					int osType = ( dr.IsDBNull( dr.GetOrdinal( "c_OSType" ) ) ? (int)Obrefen.DotNetLib.Print.OSType.Unknown : (int)dr["c_OSType"] );
					IPHostEntry ipEntry;
					try
					{
						ipEntry = Dns.GetHostEntry( serverName );
					}
					catch( ArgumentException ) { return retVal; }
					catch( System.Net.Sockets.SocketException ) { return retVal; }

					if( ipEntry.AddressList.Length > 0 )
					{
						// more than one address: defaulted to first one
						string strTempIP = ipEntry.AddressList[0].ToString();
						retVal = true;
						// When the address resolves but is unchanged, nothing is written, though
						// the method still returns true. When it has changed, the address is first
						// cleared from other computers, so it stays unique to this server.
						if( strTempIP != ipAddress )
						{
							NullifyAnyOtherComputerWithIPAddress( serverName, strTempIP );
							dbComp.updateServer( serverID, serverName, strTempIP, ipEntry.HostName.ToLower(), osType );
							ipAddress = strTempIP;
						}
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Adds a computer as a managed server to both DBs
		/// </summary>
		/// <param name="strServerName">server name to add</param>
		/// <param name="intNewServerID">server ID of added server</param>
		/// <param name="useThreads">if TRUE use threads</param>
		/// <param name="taskID">task ID to link into</param>
		/// <returns>TRUE if successful</returns>
		[AutoComplete]
		public bool addManagedServer( string strServerName, string strFullName, string strServerIP, int intNewServerID,
				bool useThreads, int taskID, out string strErrorEnumString )
		{
			strErrorEnumString = "";
			string strLoggingContext = "\nComputers.cs: addManagedServer(): ";

			IDiscovery objDisc = Common.getDiscovery();
			if( null == objDisc )
			{
				Logger.logError( strLoggingContext + "objDisc was null." );
				strErrorEnumString = "SDE_UNABLE_CONNECT_OBREFEN1";
				return false;
			}

			int intQueueID = 0;
			intNewServerID = 0;
			Computers comps = new Computers( GS );
			ComputersDB DB = new ComputersDB( GS.Dsn );
			// Refuses an IP address that already belongs to a managed server. An empty name from
			// the lookup means the address is free.
			if( DB.getManagedServerNameByIPAddress( strServerIP ) != "" )
			{
				strErrorEnumString = "SDE_SERVER_ALREADY_ADDED";
				return false;
			}

			int domainID = -1;
			// The domain is resolved through the discovery service. When it reports no domain
			// name, domainID stays -1 and the server is added without a domain.
			Obrefen.CWW.Discovery.ComputerDiscovery.Computer objInetDomainComputer = objDisc.GetComputersDomainSync( strFullName );

			if( null != objInetDomainComputer.DomainName )
			{
				DomainsDB domainDB = new DomainsDB( GS.Dsn );
				domainID = domainDB.getRecordIDByName( objInetDomainComputer.DomainName );

				if( -1 == domainID )
				{
					// new domain - insert into cww DB
					domainID = domainDB.addDomainForServer( objInetDomainComputer.DomainName, objInetDomainComputer.DomainNameFQDN == null ? "" : objInetDomainComputer.DomainNameFQDN );
				}

			}

			intNewServerID = DB.getComputerIDByName( strServerName );
			bool isNewServer = ( intNewServerID == 0 );
			// A server that is new is inserted with Winnt4 as a placeholder OS type until
			// discovery fills in the real one. A server that already exists is switched to managed
			// status, and its stored IP is reconciled against DNS.
			if( intNewServerID == 0 )
			{
				NullifyAnyOtherComputerWithIPAddress( strServerName, strServerIP );

				intNewServerID = DB.addManagedServer( domainID, strServerName.ToLower(), strServerIP, strFullName.ToLower(),
					Convert.ToInt32( Obrefen.DotNetLib.Print.OSType.Winnt4 ),
					comps.getOSTypeStringID( Obrefen.DotNetLib.Print.OSType.Winnt4 ) );
			}
			else
			{
				DB.updateToManagedStatus( intNewServerID, strFullName.ToLower() );
				reconcileServerIP( intNewServerID, ref strServerIP );
			}

			Queue queue = new Queue( GS );
			int numQueuesExamined;
			int numQueuesAdded;
			// Discovery of the server is started only if its queues could be enumerated. Otherwise
			// false is returned: the computer row is deleted if it was just inserted here, and
			// an existing row is demoted from managed again. strErrorEnumString keeps the value
			// set by updateServerQueues.
			if( queue.updateServerQueues( intNewServerID, useThreads, false, out strErrorEnumString, out numQueuesExamined, out numQueuesAdded ) )
			{
				objDisc.AddComputerAsync( true, strServerName, "" );
				objDisc.DiscoverNow( E_DiscoveryType.eSingleComputerImmediate_Port9100, "Detail" );
				if( Verbose )
					Logger.logInfo( strLoggingContext + "objDisc.AddComputerAsync() & DiscoverNow() were called for computer: " + strServerName );
			}
			else
			{
				try
				{
					ComputersDB db = new ComputersDB( GS.Dsn );
					if( isNewServer )
						db.deleteComputer( intNewServerID );
					else
						db.demoteFromManaged( intNewServerID );
				}
				catch( ArgumentException ex )
				{
					Logger.logError( strLoggingContext + "deleteComputer() caused exception: " + ex.ToString() );
				}
				catch( SqlException ex )
				{
					Logger.logError( strLoggingContext + "deleteComputer() caused exception: " + ex.ToString() );
				}
				catch( InvalidOperationException ex )
				{
					Logger.logError( strLoggingContext + "deleteComputer() caused exception: " + ex.ToString() );
				}
				catch( ConfigurationErrorsException ex )
				{
					Logger.logError( strLoggingContext + "deleteComputer() caused exception: " + ex.ToString() );
				}
				catch( System.IO.IOException ex )
				{
					Logger.logError( strLoggingContext + "deleteComputer() caused exception: " + ex.ToString() );
				}
				catch( InvalidCastException ex )
				{
					Logger.logError( strLoggingContext + "deleteComputer() caused exception: " + ex.ToString() );
				}
				return false;
			}

			// intNewServerID is a by-value parameter, so this reset is never seen by the caller.
			intNewServerID = 0;
			return true;
		}

		public int AddComputerDiscoveredByJTA( string computerName, PrintAgentProperties props, bool computerNameIsUnknown )
		{
			int ret = AddComputerDiscoveredByJTA( computerName, props );
			// The unknown-name flag is written only when the add returned a positive computer ID.
			if( ret > 0 )
			{
				ComputersDB db = new ComputersDB( GS.Dsn );
				db.UpdateComputerNameIsUnknown( ret, computerNameIsUnknown );
			}
			return ret;
		}

		public int AddComputerDiscoveredByJTA( string computerName, PrintAgentProperties props )
		{
			int computerId = AddComputerDiscoveredByJTA( computerName );
			// Agent properties are stored only for a positive ID. An ID of 0 means the insert
			// failed or threw.
			if( computerId > 0 )
			{
				updateComputerAgentProperties( computerId, props );
			}
			return computerId;
		}


		public int AddComputerDiscoveredByJTA( string computerName )
		{
			int intNewServerID = 0;

			ComputersDB DB = new ComputersDB( GS.Dsn );
			try
			{
				intNewServerID = DB.addComputer( computerName, 3 );
			}
			catch( ArgumentException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception: " + ex.ToString() );
				intNewServerID = 0;
			}
			catch( SqlException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception: " + ex.ToString() );
				intNewServerID = 0;
			}
			catch( InvalidOperationException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception: " + ex.ToString() );
				intNewServerID = 0;
			}
			catch( ConfigurationErrorsException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception: " + ex.ToString() );
				intNewServerID = 0;
			}
			catch( System.IO.IOException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception: " + ex.ToString() );
				intNewServerID = 0;
			}
			catch( InvalidCastException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception: " + ex.ToString() );
				intNewServerID = 0;
			}

			// Discovery is requested even when the database insert above failed and the ID is 0.
			// Every exception from the discovery calls is logged and swallowed.
			try
			{
				IDiscovery objDisc = Common.getDiscovery();
				//CNCT_AddComputer_From_PA - written specific to have the DiscoveryWebSvc a chance to ignore this activity type.  Calls from 
				//the print agent are by design two way discover = discover now
				objDisc.AddComputerAsync( false, computerName, "", "", E_DiscoveryType.eCNCT_AddComputer_From_PA );
				objDisc.DiscoverNow( E_DiscoveryType.eCNCT_AddComputer_From_PA );
			}
			catch( ArgumentException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception during AddComputerAsync DiscoverNow ex=" + ex.ToString() );
			}
			catch( System.Net.WebException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception during AddComputerAsync DiscoverNow ex=" + ex.ToString() );
			}
			catch( System.Net.Sockets.SocketException ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception during AddComputerAsync DiscoverNow ex=" + ex.ToString() );
			}
			catch( Exception ex )
			{
				Logger.logError( "AddComputerDiscoveredByJTA() caused exception during AddComputerAsync DiscoverNow ex=" + ex.ToString() );
			}
			return intNewServerID;
		}

		/// <summary>
		/// Sets a common string for a set of common print service errors
		/// </summary>
		/// <param name="err">error code to evaluate</param>
		/// <param name="strErrorEnumString">OUT string error description</param>
		/// <param name="blNT4">if the operating system is NT4</param>
		/// <returns>FALSE</returns>
		private bool ProcessErrorCode( Obrefen.DotNetLib.Print.PrintErrorType err, out string strErrorEnumString, bool blNT4 )
		{
			if( err == Obrefen.DotNetLib.Print.PrintErrorType.ERROR_ACCESS_DENIED )
			{
				strErrorEnumString = "SDE_ACCESS_DENIED_SERVER";
				return false;
			}
			else if( err == Obrefen.DotNetLib.Print.PrintErrorType.RPC_S_SERVER_UNAVAILABLE )
			{
				strErrorEnumString = "SDE_SERVER_NOT_WINDOWS";
				return false;
			}
			else if( err == Obrefen.DotNetLib.Print.PrintErrorType.WSA_NOT_ENOUGH_MEMORY )
			{
				strErrorEnumString = "SDE_COMPUTER_PING_FAILED1";
				return false;
			}
			else if( err == Obrefen.DotNetLib.Print.PrintErrorType.WSASYSNOTREADY )
			{
				strErrorEnumString = "SDE_WINDOWS_SOCKETS_ERROR";
				return false;
			}

			// Any error not matched above gets an OS-specific fallback key. The method returns
			// false on every path.
			if( blNT4 )
				strErrorEnumString = "SDE_FUNCTION_USED_DETERMINE1";
			else
				strErrorEnumString = "SDE_FUNCTION_USED_DETERMINE";
			return false;
		}

		/// <summary>
		/// Marked asynchronous
		/// </summary>
		/// <param name="strIPOrName"></param>
		/// <param name="gs"></param>
		/// <param name="langObject"></param>
		/// <param name="taskID"></param>
		/// <param name="awo"></param>
		public void addManagedServerByIPorNameAsync( string strIPOrName, GlobalSettings gs, LanguageDictionary langObject, int taskID, AsyncWorkerObject awo )
		{
			GS = gs;
			LangObject = langObject;

			// The task results are cleared and an "adding" status is shown before the work starts.
			// Afterwards the error key is stored as the result and the status is cleared, whether
			// the add succeeded or not.
			string strLangID = awo.GetTaskInfo( taskID ).LangID;
			awo.UpdateTaskResults( taskID, "" );
			awo.UpdateTaskStatus( taskID, LangObject.getString( strLangID, "SDE_ADDING_SERVER" ) );
			string strErrorEnumString;
			bool blOK = addManagedServerByIPorName( strIPOrName, 0, true, taskID, out strErrorEnumString );
			awo.UpdateTaskResults( taskID, strErrorEnumString );
			awo.UpdateTaskStatus( taskID, "" );
		}

		public bool addManagedServerByIPorName( string strIPOrName, int intNewServerID, bool useThreads, int taskID, out string strErrorEnumString )
		{
			// it's ok to add computers by name or by ip.  add appropriate function call below in the callee
			// we check our address here to see which one to call
			if( Common.isIPAddress( strIPOrName ) )
				return addManagedServerByIP( strIPOrName, intNewServerID, useThreads, taskID, out strErrorEnumString );
			else
				return addManagedServerByName( strIPOrName, intNewServerID, useThreads, taskID, out strErrorEnumString );
		}

		/// <summary>
		/// Adds a managed server by IP address (comes first for parsing)
		/// </summary>
		/// <param name="strIPAddress"></param>
		/// <param name="intNewServerID"></param>
		/// <param name="useThreads"></param>
		/// <param name="taskID"></param>
		/// <returns></returns>

		public bool addManagedServerByIP( string strIPAddress, int intNewServerID, bool useThreads, int taskID, out string strErrorEnumString )
		{
			IPHostEntry ipEntry;
			string strInetName = "";

			// The loopback address is replaced by the configured local server IP, and the name is
			// taken from COMPUTERNAME. A failed lookup is only logged, which leaves strInetName
			// empty.
			if( strIPAddress == "127.0.0.1" )
			{
				try
				{
					strIPAddress = GS.gs_localServerIPAddress;
					strInetName = Dns.GetHostEntry( System.Environment.GetEnvironmentVariable( "COMPUTERNAME" ) ).HostName;
				}
				catch( ArgumentException e )
				{ ErrorLog.getInstance().logError( e.Message ); }
				catch( System.Net.Sockets.SocketException s )
				{ ErrorLog.getInstance().logError( s.Message ); }
			}
			else
			{
				try
				{
					ipEntry = Dns.GetHostEntry( strIPAddress );
				}
				catch( ArgumentNullException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
					return false;
				}
				catch( System.ArgumentOutOfRangeException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
					return false;
				}
				catch( System.Net.Sockets.SocketException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
					return false;
				}
				catch( ArgumentException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
					return false;
				}

				strInetName = ipEntry.HostName;
			}

			string strName = strInetName;
			// The short name is everything before the first dot. For example, "srv1.corp.local"
			// gives "srv1". A name with no dot, or one starting with a dot, is kept whole.
			int dot = strInetName.IndexOf( "." );
			if( dot > 0 )
				strName = strInetName.Substring( 0, dot );


			return addManagedServer( strName, strInetName, strIPAddress, intNewServerID, useThreads, taskID, out strErrorEnumString );
		}

		/// <summary>
		/// Adds a managed server by name
		/// Server will be added first by name and then by IP address
		/// </summary>
		/// <param name="strName"></param>
		/// <param name="intNewServerID"></param>
		/// <param name="useThreads"></param>
		/// <param name="taskID"></param>
		/// <returns></returns>

		public bool addManagedServerByName( string strName, int intNewServerID, bool useThreads, int taskID, out string strErrorEnumString )
		{
			IPHostEntry ipEntry;
			try
			{
				ipEntry = Dns.GetHostEntry( strName );
			}
			catch( ArgumentNullException )
			{
				strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
				return false;
			}
			catch( System.ArgumentOutOfRangeException )
			{
				strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
				return false;
			}
			catch( System.Net.Sockets.SocketException )
			{
				strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
				return false;
			}
			catch( ArgumentException )
			{
				strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
				return false;
			}

			// Only the first resolved address is used when the host has several.
			string strInetIP = ipEntry.AddressList[0].ToString();

			string strForwardName = ipEntry.HostName;
			string strInetName = "";
			if( null == strInetIP || !( strInetIP.Length > 0 ) )
			{
				strErrorEnumString = "SDE_CANNOT_LOOK_UP1";
				return false;
			}

			// When the name resolves to loopback, the configured local server IP and the
			// COMPUTERNAME variable are used instead. This path does not do the reverse lookup.
			if( strInetIP == "127.0.0.1" )
			{
				//use local host's ipaddress instead
				try
				{
					strInetIP = GS.gs_localServerIPAddress;
					strInetName = Dns.GetHostEntry( System.Environment.GetEnvironmentVariable( "COMPUTERNAME" ) ).HostName;
					if( null != System.Environment.GetEnvironmentVariable( "COMPUTERNAME" ) )
						strName = System.Environment.GetEnvironmentVariable( "COMPUTERNAME" );
				}
				catch( ArgumentException e )
				{ ErrorLog.getInstance().logError( e.Message ); }
				catch( System.Net.Sockets.SocketException s )
				{ ErrorLog.getInstance().logError( s.Message ); }
			}
			else
			{
				try
				{
					ipEntry = Dns.GetHostEntry( strInetIP );
				}
				catch( ArgumentNullException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP";
					return false;
				}
				catch( System.ArgumentOutOfRangeException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP";
					return false;
				}
				catch( System.Net.Sockets.SocketException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP";
					return false;
				}
				catch( ArgumentException )
				{
					strErrorEnumString = "SDE_CANNOT_LOOK_UP";
					return false;
				}

				strInetName = ipEntry.HostName;
				// If the reverse lookup returns no name, the name typed by the user is used for
				// the comparison below.
				if( null == strInetName || 0 == strInetName.Length )
					strInetName = strName;

				int dot = strName.IndexOf( "." );
				if( dot > 0 )
					strName = strName.Substring( 0, dot );

			}

			// The forward name and the reverse name must each be a prefix of the other, ignoring
			// case. For example, "srv1" and "srv1.corp.local" pass, but "srv1" and
			// "srv2.corp.local" fail, and that case returns SDE_CANNOT_COMMUNICATE_SERVER.
			if( !( strForwardName.ToLower().StartsWith( strInetName.ToLower() ) || strInetName.ToLower().StartsWith( strForwardName.ToLower() ) ) )
			{
				strErrorEnumString = "SDE_CANNOT_COMMUNICATE_SERVER";
				return false;
			}

			return addManagedServer( strName, strInetName, strInetIP, intNewServerID, useThreads, taskID, out strErrorEnumString );
		}


		[AutoComplete]
		public string getServerOSTypeString( string strLangID, Obrefen.DotNetLib.Print.OSType osType )
		{
			return LangObject.getString( strLangID, Obrefen.DotNetLib.Print.OSTypeFieldAttribute.GetLocalizationEnum( osType ) );
		}


		public int getOSTypeStringID( Obrefen.DotNetLib.Print.OSType osType )
		{
			LanguageDB languageDB = new LanguageDB( GS.Dsn );
			return languageDB.getStringID( Obrefen.DotNetLib.Print.OSTypeFieldAttribute.GetLocalizationEnum( osType ) );

		}

		/// <summary>
		/// Checks the print spooler signature policy for the given server
		/// </summary>
		/// <param name="strServerUNC">Server UNC</param>
		/// <param name="printError">Remote error code</param>
		/// <returns>The printer driver signing policy</returns>
		[AutoComplete]
		public Obrefen.DotNetLib.Print.DriverSigningPolicyType getServerDriverSigningPolicy( string strServerUNC, out Obrefen.DotNetLib.Print.PrintErrorType printError )
		{
			printError = Obrefen.DotNetLib.Print.PrintErrorType.Success;
			if( null != strServerUNC && strServerUNC.Length > 0 )
			{

				// Any result from the RPC ping other than this one returns UNKNOWN, and the
				// spooler is never queried.
				if( PingClient.pingRPC( strServerUNC, 1000 ) != 3600 )
					return Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN;

				Obrefen.DotNetLib.Print.DriverSigningPolicyType ret;
				Obrefen.DotNetLib.Print.PrintServer printServer = new Obrefen.DotNetLib.Print.PrintServer();
				Obrefen.DotNetLib.Print.OSType osType;
				printError = printServer.GetOperatingSystem( strServerUNC, out osType );
				if( printError != Obrefen.DotNetLib.Print.PrintErrorType.Success )
					return Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN;
				// Win7 and every later OSType are reported as WorksOnlyOnSigned without reading
				// the server's policy.
				if( osType >= Obrefen.DotNetLib.Print.OSType.Win7 )
					return Obrefen.DotNetLib.Print.DriverSigningPolicyType.WorksOnlyOnSigned;

				printError = printServer.GetDriverSigningPolicy( strServerUNC, out ret );
				if( printError != Obrefen.DotNetLib.Print.PrintErrorType.Success )
					return Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN;

				return ret;
			}
			else
				return Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN;
		}

		/// <summary>
		/// Checks the print spooler signature policy for the given server
		/// </summary>
		/// <param name="intServerID">The CWW int ID for the server</param>
		/// <param name="printError">Remote error code</param>
		/// <returns>The printer driver signing policy</returns>
		[AutoComplete]
		public Obrefen.DotNetLib.Print.DriverSigningPolicyType getServerDriverSigningPolicy( int intServerID, out Obrefen.DotNetLib.Print.PrintErrorType printError )
		{
			string strServerUNC = "";
			printError = Obrefen.DotNetLib.Print.PrintErrorType.Success;

			ComputersDB compDB = new ComputersDB( GS.Dsn );
			using( IDataReader computerReader = compDB.getComputerByID( intServerID ) )
			{
				// A missing reader, a missing row, or an empty stored IP all give UNKNOWN while
				// printError stays Success.
				if( null == computerReader )
					return Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN;
				if( computerReader.Read() )
				{
					strServerUNC = getDBString( computerReader, "c_IPAddress" );
				}
			}
			compDB = null;
			
			if( null == strServerUNC || strServerUNC.Length == 0 )
				return Obrefen.DotNetLib.Print.DriverSigningPolicyType.UNKNOWN;

			return getServerDriverSigningPolicy( strServerUNC, out printError );
		}

		/// <summary>
		/// Gets the driver signing policy for the Computers web server
		/// </summary>
		/// <param name="printError">The SetPrinterDriver error return code</param>
		/// <returns>The printer driver signing policy</returns>
		[AutoComplete]
		public Obrefen.DotNetLib.Print.DriverSigningPolicyType getCWWServerDriverSigningPolicy( out Obrefen.DotNetLib.Print.PrintErrorType printError )
		{
			printError = Obrefen.DotNetLib.Print.PrintErrorType.Success;

			// The local server is queried through the loopback address, so the same ping and OS
			// checks apply to it.
			return getServerDriverSigningPolicy( "127.0.0.1", out printError );
		}

		/// <summary>
		/// Gets the server's driver signing policy as a localized string
		/// </summary>
		/// <param name="strLangID"></param>
		/// <param name="driverSigningPolicy"></param>
		/// <param name="printError"></param>
		/// <returns></returns>
		[AutoComplete]
		public string getServerDriverSigningPolicyString( string strLangID, Obrefen.DotNetLib.Print.DriverSigningPolicyType driverSigningPolicy, Obrefen.DotNetLib.Print.PrintErrorType printError )
		{
			string strRetVal = LangObject.getString( strLangID, "SDE_UNABLE_DETERMINE_DRIVER" );
			// SigningRequired and WorksOnlyOnSigned share the same text. Every other policy
			// appends the text for printError to the "unable to determine" message.
			if( driverSigningPolicy == Obrefen.DotNetLib.Print.DriverSigningPolicyType.WorksOnlyOnSigned || driverSigningPolicy == Obrefen.DotNetLib.Print.DriverSigningPolicyType.SigningRequired )
				strRetVal = LangObject.getString( strLangID, "SDE_ACCEPT_ONLY_SIGNED" );
			else
				if( driverSigningPolicy == Obrefen.DotNetLib.Print.DriverSigningPolicyType.SigningNotRequired )
				strRetVal = LangObject.getString( strLangID, "SDE_ACCEPT_BOTH_SIGNED" );
			else
				strRetVal = string.Format( "{0} {1}", LangObject.getString( strLangID, "SDE_UNABLE_DETERMINE_DRIVER" ), LangObject.getString( strLangID, Common.getStringEnumFromErrorCode( (int)printError, "SDE_UNKNOWN_ERROR" ) ) );
			return strRetVal;
		}

		/// <summary>
		/// Gets the server's printer policy effective value as a localized string
		/// </summary>
		/// <param name="strLangID"></param>
		/// <param name="policy"></param>
		/// <returns></returns>
		[AutoComplete]
		public string getServerPublishPrinterEffectivePolicyString( string strLangID, Obrefen.DotNetLib.Print.PrinterPolicyType policy )
		{
			string strRetVal;
			if( policy == Obrefen.DotNetLib.Print.PrinterPolicyType.V_AllowUserToPublish )
				strRetVal = LangObject.getString( strLangID, "SDE_YES" );
			else if( policy == Obrefen.DotNetLib.Print.PrinterPolicyType.V_DenyUserToPublish )
				strRetVal = LangObject.getString( strLangID, "SDE_NO" );
			else if( policy == Obrefen.DotNetLib.Print.PrinterPolicyType.NotSupported )
				strRetVal = LangObject.getString( strLangID, "SDE_NOT_SUPPORTED" );
			else
				strRetVal = LangObject.getString( strLangID, "SDE_UNKNOWN" );
			return strRetVal;
		}

		/// <summary>
		/// Checks the print spooler policy for publishing printers to AD
		/// </summary>
		/// <param name="strServerUNC">Server UNC</param>
		/// <returns>The printer publishing policy</returns>
		[AutoComplete]
		public Obrefen.DotNetLib.Print.PrinterPolicyType getServerPublishPrinterEffectivePolicy( string strServerUNC )
		{
			Obrefen.DotNetLib.Print.PrintErrorType printError;
			Obrefen.DotNetLib.Print.OSType os;

			Obrefen.DotNetLib.Print.PrintServer printServer = new  Obrefen.DotNetLib.Print.PrintServer();
			printError = printServer.GetOperatingSystem( strServerUNC, out os );
			if( printError != Obrefen.DotNetLib.Print.PrintErrorType.Success )
				return Obrefen.DotNetLib.Print.PrinterPolicyType.Unknown;	// OsCannotBeDetermined;

			// Only Win2003 and WinXP have this registry policy read. Every other detected OS is
			// reported as NotSupported.
			if( os != Obrefen.DotNetLib.Print.OSType.Win2003 && os != Obrefen.DotNetLib.Print.OSType.Winxp )
				return Obrefen.DotNetLib.Print.PrinterPolicyType.NotSupported;

			object data = null;
			MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors result =  MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.Failure;

			result = (MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors)MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.getRemoteRegValue( strServerUNC, RegistryHive.LocalMachine, "SOFTWARE\\Policies\\Microsoft\\Windows NT\\Printers", "PublishPrinters", ref data );
			if( result != MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.Success )
			{
				switch( result )
				{
					// A missing key or value means the policy is not configured, and that is
					// treated as allowing publishing. Any other registry error gives Unknown.
					case  MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.KeyDoesNotExist:
					case  MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.ValueDoesNotExist:
						return Obrefen.DotNetLib.Print.PrinterPolicyType.V_AllowUserToPublish;
					default:
						return Obrefen.DotNetLib.Print.PrinterPolicyType.Unknown;
				}
			}
			// A stored 0 denies publishing. Any other value allows it.
			switch( (int)data )
			{
				case 0:
					return Obrefen.DotNetLib.Print.PrinterPolicyType.V_DenyUserToPublish;
				default:
					return Obrefen.DotNetLib.Print.PrinterPolicyType.V_AllowUserToPublish;
			}
		}
		/// <summary>
		/// Checks the print spooler policy for auto-publishing printers to AD
		/// </summary>
		/// <param name="strServerUNC">Server UNC</param>
		/// <returns>The printer auto-publishing policy</returns>
		[AutoComplete]
		public Obrefen.DotNetLib.Print.PrinterPolicyType getServerAutoPublishPrinterOnInstallEffectivePolicy( string strServerUNC )
		{
			Obrefen.DotNetLib.Print.PrintErrorType printError;
			Obrefen.DotNetLib.Print.OSType os;

			Obrefen.DotNetLib.Print.PrintServer printServer = new Obrefen.DotNetLib.Print.PrintServer();
			printError = printServer.GetOperatingSystem( strServerUNC, out os );
			if( printError != Obrefen.DotNetLib.Print.PrintErrorType.Success )
				return Obrefen.DotNetLib.Print.PrinterPolicyType.Unknown;

			if( os != Obrefen.DotNetLib.Print.OSType.Win2003 && os != Obrefen.DotNetLib.Print.OSType.Winxp )
				return Obrefen.DotNetLib.Print.PrinterPolicyType.NotSupported;

			object data = null;
			MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors result = MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.Failure;

			result = (MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors)MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.getRemoteRegValue(strServerUNC, RegistryHive.LocalMachine, "SOFTWARE\\Policies\\Microsoft\\Windows NT\\Printers\\Wizard", "Auto Publishing", ref data );
			if( result != MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.Success )
			{
				switch( result )
				{
					// As with PublishPrinters, an absent key or value counts as allowed, and other
					// registry errors give Unknown.
					case MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.KeyDoesNotExist:
					case MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.ValueDoesNotExist:
						return Obrefen.DotNetLib.Print.PrinterPolicyType.V_AllowUserToPublish;
					default:
						return Obrefen.DotNetLib.Print.PrinterPolicyType.Unknown;
				}
			}
			// 0 denies auto-publishing and any other value allows it.
			switch( (int)data )
			{
				case 0:
					return Obrefen.DotNetLib.Print.PrinterPolicyType.V_DenyUserToPublish;
				default:
					return Obrefen.DotNetLib.Print.PrinterPolicyType.V_AllowUserToPublish;
			}
		}
		public bool RefreshAgentStatus( int compID )
		{
			PrintAgentProperties agent = getComputerAgentProperties( compID );
			if( agent == null )
				return false;
			else
			{
				int status = 0;
				string compName = agent.ComputerName;
				PrintAgent pa = new PrintAgent( GS );
				ComputersDB computersDB = new ComputersDB( GS.Dsn );

				PrintAgentProperties updatedAgent = pa.GetAgentProperties( compName, ref status );
				if( updatedAgent == null )
				{
					// When the agent gives no properties, the installed flag is cleared only if
					// PrintAgent.IsInstalled returns 0. Any other result leaves the record as it
					// is and returns false.
					if( PrintAgent.IsInstalled( compName ) != 0 )
						return false;
					else
					{
						computersDB.UpdateComputerAgentInstalled( compName, 0 );
						return true;
					}
				}
				else
				{
					// A full property rewrite happens when the stored record was not marked
					// installed or the install date differs. Otherwise only the status and the
					// monitor time are updated.
					if( agent.AgentInstalled != PrintAgentProperties.InstallType.Installed || agent.InstalledDate.CompareTo( updatedAgent.InstalledDate ) != 0 )
					{
						updateComputerAgentProperties( compID, updatedAgent );
						computersDB.updateComputerAgentPropertiesModified( compID, false );
					}
					else
					{
						updateComputerAgentStatus( compID, updatedAgent.CurrentStatus, false );
					}
					return true;
				}
			}
		}



		public void updateComputerAgentStatus( int intServerID, PrintAgentProperties.StatusType newStatus, bool updateLastCommunicationTime )
		{
			// The lock is on the type, so all instances in this process take turns over the
			// read-modify-write of the agent row. Without it, two updates could read the same old
			// status and both raise an alert.
			lock( typeof( Computers ) )
			{
				PrintAgentProperties.StatusType oldStatus;
				PrintAgentProperties agent = getComputerAgentProperties( intServerID );
				if( agent == null )
				{
					return;
				}
				oldStatus = agent.CurrentStatus;
				agent.CurrentStatus = newStatus;
				// The monitor time and, when requested, the communication time get the same
				// timestamp.
				DateTime currTime = DateTime.Now;
				agent.LastMonitorTime = currTime;
				if( updateLastCommunicationTime )
					agent.LastCommunicationTime = currTime;

				// If the write fails, no alert is raised.
				if( !updateComputerAgentProperties( intServerID, agent ) )
				{
					return;
				}
				// An alert fires only when the status moves into a non-good state. Repeating the
				// same bad status raises nothing.
				if( !PrintAgentProperties.IsStatusGood( newStatus ) && newStatus != oldStatus )
				{
					agent.CurrentStatus = newStatus;
					new HandleAgentAlerts( GS ).statusUpdate( agent );
				}
			}
		}


		public System.Collections.ArrayList getComputerIDsForAgentMonitoring( )
		{
			System.Collections.ArrayList ret = new System.Collections.ArrayList( );
			ComputersDB compDB = new ComputersDB( GS.Dsn );

			// The reader is closed only after the loop completes normally.
			IDataReader dr = compDB.getComputerIDsForAgentMonitoring( );
			if( dr == null )
			{
				return ret;
			}

			while( dr.Read( ) )
			{
				ret.Add( dr[ "c_computersID" ] );
			}

			dr.Close( );
			return ret;
		}

		public PrintAgentProperties getComputerAgentProperties( int intServerID )
		{
			PrintAgentProperties ret = new PrintAgentProperties( GS );

			ComputersDB compDB = new ComputersDB( GS.Dsn );

			IDataReader dReader = compDB.getComputerByID( intServerID );

			// Returns null when no row exists for the ID.
			if( dReader == null || !dReader.Read( ) )
			{
				return null;
			}

			ret.ComputerName = getDBStringEmpty( dReader, "c_Name" );
			// When the name is empty, the IP address is used as the agent's computer name.
			if( ret.ComputerName == string.Empty )
				ret.ComputerName = getDBStringEmpty( dReader, "c_IPAddress" );

			ret.AgentInstalled = (PrintAgentProperties.InstallType)getDBTinyInt( dReader, "c_XrxAcctAgent" );
			ret.CurrentStatus = (PrintAgentProperties.StatusType)getDBInt32( dReader, "c_agentCurrentStatus" );
			// For an agent that is not installed, only the name, the install state and the current
			// status are filled in. Every other property keeps its default.
			if( ret.AgentInstalled != PrintAgentProperties.InstallType.Installed )
			{
				dReader.Close( );
				return ret;
			}

			ret.InstalledDate = getDBDateTime( dReader, "c_agentInstalledDate" );
			// The database stores "no date" as SqlDateTime.MinValue, and that is mapped back to
			// DateTime.MinValue in memory. updateComputerAgentConfigProperties maps it the other
			// way before saving.
			if( ret.InstalledDate == (DateTime)SqlDateTime.MinValue )
				ret.InstalledDate = DateTime.MinValue;

			ret.ProductVersion = getDBStringEmpty( dReader, "c_agentProductVersion" );
			ret.ReportingServer = getDBStringEmpty( dReader, "c_agentReportingServer" );
			ret.ReportImmediate = getDBBit( dReader, "c_agentReportImmediate" );
			ret.ReportingTimeHour = getDBInt32( dReader, "c_agentReportingTimeHour" );
			ret.ReportingTimeInterval = getDBInt32( dReader, "c_agentReportingTimeInterval" );
			ret.SSLEnabled = getDBBit( dReader, "c_agentSSLEnabled" );

			ret.HandshakeIntervalInDateTime = getDBDateTime( dReader, "c_agentHandshakeInterval" );

			ret.ScheduledRemovalDate = getDBDateTime( dReader, "c_agentScheduledRemovalDate" );
			if( ret.ScheduledRemovalDate == (DateTime)SqlDateTime.MinValue )
				ret.ScheduledRemovalDate = DateTime.MinValue;

			ret.FailureRemovalTimeout = getDBInt32( dReader, "c_agentFailureRemovalTimeout" );
			ret.AttribClientMachineNameEnabled = getDBBit( dReader, "c_agentAttribClientMachineNameEnabled" );
			ret.AttribJobNameEnabled = getDBBit( dReader, "c_agentAttribJobNameEnabled" );
			ret.AttribPrintServerNameEnabled = getDBBit( dReader, "c_agentAttribPrintServerNameEnabled" );
			ret.AttribUserNameEnabled = getDBBit( dReader, "c_agentAttribUserNameEnabled" );

			ret.EmailAlertsEnabled = getDBBit( dReader, "c_agentEmailAlerts" );
			ret.CommunicationFailureTimeout = getDBInt32( dReader, "c_agentCommunicationFailureTimeout" );

			ret.LastCommunicationTime = getDBDateTime( dReader, "c_agentLastCommunicationTime" );
			ret.LastMonitorTime = getDBDateTime( dReader, "c_agentLastMonitorTime" );
			ret.PropertiesModified = getDBBit( dReader, "c_agentPropertiesModified" );
			ret.ComputerNameIsUnknown = getDBBit( dReader, "c_computerNameUnknown" );
			ret.PrintQuotaMode = GS.gs_PrintControlQuotaMode;

			dReader.Close( );

			return ret;
		}

		public bool updateComputerAgentConfigProperties( int intServerID, PrintAgentProperties props )
		{
			// DateTime.MinValue falls outside the SQL datetime range, so it is stored as
			// SqlDateTime.MinValue. Note that props is modified in place for the caller.
			if( props.ScheduledRemovalDate == DateTime.MinValue )
				props.ScheduledRemovalDate = (DateTime)SqlDateTime.MinValue;

			ComputersDB computerDB = new ComputersDB( GS.Dsn );
			if( computerDB.updateComputerAgentConfigProperties( intServerID, props.EmailAlertsEnabled, props.CommunicationFailureTimeout,
				 props.HandshakeIntervalInDateTime, props.ReportImmediate, props.ReportingTimeHour,
				 props.ReportingTimeInterval, props.SSLEnabled, props.ScheduledRemovalDate,
				 props.FailureRemovalTimeout, props.AttribJobNameEnabled,
				 props.AttribUserNameEnabled, props.AttribClientMachineNameEnabled,
				 props.AttribPrintServerNameEnabled ) == false )
			{
				return false;
			}
			return true;
		}

		public bool updateComputerAgentProperties( int intServerID, PrintAgentProperties props )
		{

			// Each date is clamped into the SQL datetime range before the write, because values
			// outside it would be rejected. The props object passed in is changed in place.
			if( props.InstalledDate < SqlDateTime.MinValue.Value )
				props.InstalledDate = (DateTime)SqlDateTime.MinValue;
			if( props.InstalledDate > SqlDateTime.MaxValue.Value ) props.InstalledDate = (DateTime)SqlDateTime.MaxValue;
			if( props.ScheduledRemovalDate < SqlDateTime.MinValue.Value ) props.ScheduledRemovalDate = (DateTime)SqlDateTime.MinValue;
			if( props.ScheduledRemovalDate > SqlDateTime.MaxValue.Value ) props.ScheduledRemovalDate = (DateTime)SqlDateTime.MaxValue;
			if( props.LastMonitorTime < SqlDateTime.MinValue.Value ) props.LastMonitorTime = (DateTime)SqlDateTime.MinValue;
			if( props.LastMonitorTime > SqlDateTime.MaxValue.Value ) props.LastMonitorTime = (DateTime)SqlDateTime.MaxValue;
			if( props.LastCommunicationTime < SqlDateTime.MinValue.Value ) props.LastCommunicationTime = (DateTime)SqlDateTime.MinValue;
			if( props.LastCommunicationTime > SqlDateTime.MaxValue.Value ) props.LastCommunicationTime = (DateTime)SqlDateTime.MaxValue;
			if( props.HandshakeIntervalInDateTime < SqlDateTime.MinValue.Value ) props.HandshakeIntervalInDateTime = (DateTime)SqlDateTime.MinValue;
			if( props.HandshakeIntervalInDateTime > SqlDateTime.MaxValue.Value ) props.HandshakeIntervalInDateTime = (DateTime)SqlDateTime.MaxValue;

			ComputersDB computerDB = new ComputersDB( GS.Dsn );

			if( computerDB.updateComputerAgentProperties( intServerID, (byte)props.AgentInstalled, (int)props.CurrentStatus,
				props.LastMonitorTime, props.LastCommunicationTime,
				props.EmailAlertsEnabled, props.CommunicationFailureTimeout,
				props.HandshakeIntervalInDateTime, props.InstalledDate,
				props.ProductVersion, props.ReportingServer,
				props.ReportingToThisServer, props.ReportImmediate,
				props.ReportingTimeHour, props.ReportingTimeInterval,
				props.SSLEnabled, props.ScheduledRemovalDate,
				props.FailureRemovalTimeout, props.AttribJobNameEnabled,
				props.AttribUserNameEnabled, props.AttribClientMachineNameEnabled,
				props.AttribPrintServerNameEnabled ) == false )
			{
				return false;
			}
			return true;
		}

		public Obrefen.DotNetLib.Print.OSType getComputerOSType( int serverID )
		{
			ComputersDB computersDB = new ComputersDB( GS.Dsn );
			using( IDataReader reader = computersDB.getComputerByID( serverID ) )
			{
				if( null != reader )
				{
					if( reader.Read( ) )
						return (Obrefen.DotNetLib.Print.OSType)getDBInt32( reader, "c_OSType" );
				}
			}
			// An unreadable or missing row is reported as Unknown.
			return Obrefen.DotNetLib.Print.OSType.Unknown;
		}

		public OSArchitectureType getComputerOSArchitectureType( string strServerUNC )
		{
			object data = null;
			MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors result = MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.Failure;

			result = (MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors)MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.getRemoteRegValue( strServerUNC, RegistryHive.LocalMachine, "SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment", "PROCESSOR_ARCHITECTURE", ref data );
			if( result != MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.RegistryErrors.Success )
				return OSArchitectureType.Unknown;
			// Only the "x86" and "AMD64" values are recognized. Any other architecture string
			// gives Other.
			switch( data.ToString() )
			{
				case "x86":
					return OSArchitectureType.X86Based;
				case "AMD64":
					return OSArchitectureType.X64Based;
				default:
					return OSArchitectureType.Other;
			};
		}

		public string getComputersWithPrintAgentInstalled( )
		{
			StringBuilder sbRet = new StringBuilder( );
			string strComp;

			ComputersDB computerDB = new ComputersDB( GS.Dsn );

			using( IDataReader computerReader = computerDB.getComputerNamesWithPrintAgentInstalled( ) )
			{
				if( null != computerReader )
				{
					while( computerReader.Read( ) )
					{
						strComp = getDBStringEmpty( computerReader, "c_Name" );
						// Empty names are skipped, so the list never holds empty entries.
						if( null != strComp && strComp.Length > 0 )
						{
							sbRet.Append( strComp + "," );
						}
					}
					computerReader.Close( ); // probably redundant
				}
			}

			if( sbRet.Length > 0 )
			{
				// Removes the single trailing separator. For example, "a,b," becomes "a,b". An
				// empty result is returned as an empty string and nothing is logged.
				sbRet.Remove( sbRet.Length - 1, 1 ); // Trim last comma
				Logger.logInfo( "Computers with XDM - Job Tracking installed: " + sbRet.ToString( ) );
			}

			return sbRet.ToString( );
		}

		#region XAM
		//because this data is in the discovery database we use these functions here instead

		public static int GetDiscoveryMethodFromHowDiscoveredFlag( int HowDiscoveredFlag )
		{
			// Reverses SetDiscoveryMethodInHowDiscoveredFlag by dropping the low 7 flag bits. For
			// example, 641 >> 7 = 5, so the flag value 1 is lost and only the method number
			// remains.
			return ( HowDiscoveredFlag >> DISCOVERY_METHOD_SHIFT );
		}

		/// <summary>
		/// Sets the discovery method as a shift on top of the current method.  Also preserves the iDiscoveryHistoryId
		/// </summary>
		/// <param name="HowDiscoveredFlag">Current iDiscoveryHistoryId flag</param>
		/// <param name="discoveryMethod">Discovery method</param>
		/// <returns>The value after the shift (32 bit) flaged.</returns>
		public static int SetDiscoveryMethodInHowDiscoveredFlag( int HowDiscoveredFlag, int discoveryMethod )
		{
			// Packs the method number above the low DISCOVERY_METHOD_SHIFT bits and ORs it onto
			// the flag. For example, flag 1 with method 5 gives 1 | (5 << 7) = 1 | 640 = 641. Any
			// bits the flag already has above bit 6 are kept and merged with the method, not
			// replaced.
			return HowDiscoveredFlag = HowDiscoveredFlag | ( discoveryMethod << DISCOVERY_METHOD_SHIFT );
		}


		/// <summary>
		/// Converts the HowDiscovered value from disco to one used by Computers table for XAM
		/// </summary>
		/// <param name="howDiscovered"></param>
		/// <returns></returns>
		public int ConvertHowDiscoveredForXAM( int howDiscovered )
		{
			int newHowDiscovered = howDiscovered;

			// The values 0, 2 and 3 are passed through unchanged. Every other value is taken to
			// carry a discovery method in its upper bits. That method is mapped to its settings
			// type and re-encoded on top of flag 1.
			if( howDiscovered == 0 ||
				howDiscovered == 2 ||
				howDiscovered == 3 )
			{
				return newHowDiscovered;
			}
			else
			{
				DiscoDB discoDb = new DiscoDB( GS.DiscoDsn );
				int discoveryMethod = GetDiscoveryMethodFromHowDiscoveredFlag( howDiscovered );
				int newType = discoDb.getMethodSettingsTypeByKey( discoveryMethod );
				// The result always has flag 1 in the low bits, whatever low bits the input
				// carried.
				newHowDiscovered = SetDiscoveryMethodInHowDiscoveredFlag( 1, newType );
			}
			return newHowDiscovered;
		}
		#endregion


		public void updateComputersStrings( bool upgradeJTAInstall )
		{
			ComputersDB compDB = new ComputersDB( GS.Dsn );
			using( IDataReader rsComputers = compDB.getAllComputers( ) )
			{
				while( rsComputers.Read( ) )
				{
					// Every computer is rewritten through its own RecordUpdater. The status string
					// ID and the icon are recomputed from the stored combined code, and the OS
					// string IDs are recomputed from the stored OS types.
					RecordUpdater w_computersUpdate = new RecordUpdater( getDBInt32( rsComputers, "c_ComputersID" ), "Computers", GS.Dsn, "c_ComputersID" );
					DataRow computerRow = w_computersUpdate.Row;
					int combinedStatusCode = (int)getDBInt32( rsComputers, "c_CombinedStatusCode" );
					computerRow["c_CombinedStatusCodeStringID"] = getCombinedStatusStringID( (enumCombinedStatusCodes)combinedStatusCode );
					computerRow["c_Icon"] = getCombinedStatusIcon( (enumCombinedStatusCodes)combinedStatusCode );
					computerRow["c_OSTypeStringID"] = getOSTypeStringID( (Obrefen.DotNetLib.Print.OSType)(getDBInt32( rsComputers, "c_OSType" )) );
					computerRow["c_OSTypeEXStringID"] = getOSTypeEXStringID( (Obrefen.DotNetLib.Print.OSTypeEX)(getDBInt32( rsComputers, "c_OSTypeEX" )) );

					if( upgradeJTAInstall )
						computerRow["c_XrxAcctAgent"] = (byte)2;
					w_computersUpdate.Update( );
				}
			}

		}
		/// <summary>
		/// Return true if the computer is a 64-bit OS
		/// </summary>
		/// <param name="serverName"></param>
		/// <returns></returns>
		public static bool Is64Bit( string serverName )
		{
			Obrefen.CWW.Discovery.IxdeLix.TalriraWMI objXrxWMI = new Obrefen.CWW.Discovery.IxdeLix.TalriraWMI();							//needed for WMI operation

			Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.OSArchitectureType archType = objXrxWMI.GetOSArchitectureType( serverName );
			return ( archType == Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.OSArchitectureType.X64Based );
		}

		public static void SetPCMInstalled( IGlobalSettings GS, string computerName, bool pcmInstalled )
		{
			ComputersDB computersDB = new ComputersDB( GS.Dsn );
			computersDB.SetPCMInstalled( computerName, pcmInstalled );
		}

		public static void AddCustomerXRef( IGlobalSettings GS, string computerName, Guid customerId )
		{
			ComputersDB computersDB = new ComputersDB( GS.Dsn );

			// The computer ID is used as returned by the lookup, so an unknown name is saved with
			// ID 0.
			int computerId = computersDB.getComputerIDByName( computerName );

			QuotaUserComputerXref xrefRec = new QuotaUserComputerXref();
			xrefRec.ComputerID = computerId;
			xrefRec.UserID = customerId;
			xrefRec.Save();
		}

		public static List<Guid> GetPrintServerUserIds( IGlobalSettings GS, string printServerName )
		{
			List<Guid> rtnList = new List<Guid>();
			List<QuotaUserComputerXref> xrefList = null;
			ComputersDB computersDB = new ComputersDB( GS.Dsn );
			int computerId = computersDB.getComputerIDByName( printServerName );

			xrefList = QuotaUserComputerXref.GetListByComputerID( computerId );

			foreach( QuotaUserComputerXref xRef in xrefList )
			{
				rtnList.Add( xRef.UserID );
			}
			return rtnList;
		}

		public static List<Computers> GetUserPrintServerIds( GlobalSettings GS, Guid userId )
		{
			List<Computers> rtnList = new List<Computers>();
			List<QuotaUserComputerXref> xrefList = null;
			ComputersDB computersDB = new ComputersDB( GS.Dsn );

			xrefList = QuotaUserComputerXref.GetListByUserID( userId );

			foreach( QuotaUserComputerXref xRef in xrefList )
			{
				// Each Computers object is built through the constructor that loads its row, which
				// means one database read per linked computer.
				rtnList.Add( new Computers( GS, xRef.ComputerID ) );
			}
			return rtnList;
		}

		#region temporary to satisfy the mobile print processing
		public static string GetMobilePrintComputerNameAndEndpoint( IGlobalSettings GS, out string endpoint )
		{
			ComputersDB computersDB = new ComputersDB( GS.Dsn );
			return computersDB.GetMobilePrintComputerNameAndEndpoint( out endpoint );
		}
		#endregion


		public List<Computers> getAllServerNamesOrdered()
		{
			ComputersDB computersDB = new ComputersDB( Dsn );
			List<Computers> ServerNames = new List<Computers>();
			Computers names = null;

			using( IDataReader dr = computersDB.getAllServerNamesOrdered() )
			{
				while( dr != null && dr.Read() )
				{
					// These entries carry only the ID and the name. Every other field keeps its
					// default value, and IsLocal is never evaluated for them.
					names = new Computers();
					names.m_computerID = dr.GetInt32( dr.GetOrdinal( "c_ComputersID" ) );
					names.m_name = dr.GetString( dr.GetOrdinal( "c_Name" ) );

					ServerNames.Add( names );
				}
			}
			return ServerNames;
		}

	}
}
