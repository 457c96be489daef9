using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;






using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.SqlCeClient;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the Sql Compact Edition implementation of the data provider.
	/// </summary>
	public class SqlDiscoveryDataProviderBase : DiscoveryDataProviderBase
	{
		#region Variable Declarations

		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SqlDiscoveryDataProviderBase()
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlDiscoveryDataProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties

		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">The Database PrimaryKey.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscoveryData";
				cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				int results = 0;

				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (rs.Read())
					{
						rs.Delete();
						results++;
					}
				}
				if( DataRepository.Provider.EnableEntityTracking )
				{
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData), primKey));
				}
				if ( results == 0 )
				{
					return false;
				}
				return Convert.ToBoolean(results);
			}
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Find rows in the database by a set of search criteria.
		/// </summary>
		/// <seealso cref="Obrefen.CWW.DiscoveryDb.Data.Bases.DiscoveryDataProviderBase.Find(TransactionManager, string, int, int, out int)"/>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The search criteria to apply to this query, written in sql language.</param>
		/// <param name="start">Index of the first record found to return.</param>
		/// <param name="pageLength">Number of records returned starting at the start index.</param>
		/// <param name="count">Number of records that match this query that are available.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Default to retrieve nothing
			count = -1;
			
			// Don't allow SQL injection attack if SQL statement separator found
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<DiscoveryData>();
			}
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand cmd = database.GetSqlStringCommand("SELECT * FROM [DiscoveryData]");
			MatchCollection connectors = Regex.Matches(whereClause, " AND | OR ");
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			String[] evalClause = whereClause.ToLower().Split(new char[]{'|'});
			char[] equalOperator = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };
	
			// Deal with each criterion - SELECT * FROM whereclause = CommandText
			for (int i = 0; i < evalClause.Length; i++)
			{
				String sclause = evalClause[i];
				if (i == 0)
				{
					cmd.CommandText += " WHERE ";
				}
				else
				{
					cmd.CommandText += connectors[i - 1].Value;
				}

				if(sclause.Trim().StartsWith("primkey ") ||  sclause.Trim().StartsWith("primkey=") )
				{
					cmd.CommandText += "PrimKey = @PrimKey";
					object paramValue = sclause.Replace("primkey", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@PrimKey", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipaddressint ") ||  sclause.Trim().StartsWith("ipaddressint=") )
				{
					cmd.CommandText += "ipAddressInt = @ipAddressInt";
					object paramValue = sclause.Replace("ipaddressint", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ipAddressInt", DbType.Binary, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipaddressdecimal ") ||  sclause.Trim().StartsWith("ipaddressdecimal=") )
				{
					cmd.CommandText += "ipAddressDecimal = @ipAddressDecimal";
					object paramValue = sclause.Replace("ipaddressdecimal", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ipAddressDecimal", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("devicetype ") ||  sclause.Trim().StartsWith("devicetype=") )
				{
					cmd.CommandText += "deviceType = @deviceType";
					object paramValue = sclause.Replace("devicetype", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@deviceType", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("macaddress ") ||  sclause.Trim().StartsWith("macaddress=") )
				{
					cmd.CommandText += "MACAddress = @MACAddress";
					object paramValue = sclause.Replace("macaddress", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@MACAddress", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("sysdescr ") ||  sclause.Trim().StartsWith("sysdescr=") )
				{
					cmd.CommandText += "sysDescr = @sysDescr";
					object paramValue = sclause.Replace("sysdescr", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@sysDescr", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("sysobjectid ") ||  sclause.Trim().StartsWith("sysobjectid=") )
				{
					cmd.CommandText += "sysObjectID = @sysObjectID";
					object paramValue = sclause.Replace("sysobjectid", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@sysObjectID", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("sysname ") ||  sclause.Trim().StartsWith("sysname=") )
				{
					cmd.CommandText += "sysName = @sysName";
					object paramValue = sclause.Replace("sysname", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@sysName", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("syslocation ") ||  sclause.Trim().StartsWith("syslocation=") )
				{
					cmd.CommandText += "sysLocation = @sysLocation";
					object paramValue = sclause.Replace("syslocation", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@sysLocation", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("syscontact ") ||  sclause.Trim().StartsWith("syscontact=") )
				{
					cmd.CommandText += "sysContact = @sysContact";
					object paramValue = sclause.Replace("syscontact", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@sysContact", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("sysuptime ") ||  sclause.Trim().StartsWith("sysuptime=") )
				{
					cmd.CommandText += "sysUptime = @sysUptime";
					object paramValue = sclause.Replace("sysuptime", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@sysUptime", DbType.DateTime, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hrdevicestatus ") ||  sclause.Trim().StartsWith("hrdevicestatus=") )
				{
					cmd.CommandText += "hrDeviceStatus = @hrDeviceStatus";
					object paramValue = sclause.Replace("hrdevicestatus", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@hrDeviceStatus", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hrprinterstatus ") ||  sclause.Trim().StartsWith("hrprinterstatus=") )
				{
					cmd.CommandText += "hrPrinterStatus = @hrPrinterStatus";
					object paramValue = sclause.Replace("hrprinterstatus", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@hrPrinterStatus", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hrprinterdetectederrorstate ") ||  sclause.Trim().StartsWith("hrprinterdetectederrorstate=") )
				{
					cmd.CommandText += "hrPrinterDetectedErrorState = @hrPrinterDetectedErrorState";
					object paramValue = sclause.Replace("hrprinterdetectederrorstate", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@hrPrinterDetectedErrorState", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hrdevicedescr ") ||  sclause.Trim().StartsWith("hrdevicedescr=") )
				{
					cmd.CommandText += "hrDeviceDescr = @hrDeviceDescr";
					object paramValue = sclause.Replace("hrdevicedescr", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@hrDeviceDescr", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hrdeviceindex ") ||  sclause.Trim().StartsWith("hrdeviceindex=") )
				{
					cmd.CommandText += "hrDeviceIndex = @hrDeviceIndex";
					object paramValue = sclause.Replace("hrdeviceindex", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@hrDeviceIndex", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hrmemsize ") ||  sclause.Trim().StartsWith("hrmemsize=") )
				{
					cmd.CommandText += "hrMemSize = @hrMemSize";
					object paramValue = sclause.Replace("hrmemsize", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@hrMemSize", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("fixeddiskpresent ") ||  sclause.Trim().StartsWith("fixeddiskpresent=") )
				{
					cmd.CommandText += "fixedDiskPresent = @fixedDiskPresent";
					object paramValue = sclause.Replace("fixeddiskpresent", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@fixedDiskPresent", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("fixeddisksize ") ||  sclause.Trim().StartsWith("fixeddisksize=") )
				{
					cmd.CommandText += "fixedDiskSize = @fixedDiskSize";
					object paramValue = sclause.Replace("fixeddisksize", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@fixedDiskSize", DbType.Int64, paramValue); 
				}
				else if(sclause.Trim().StartsWith("discoverydate ") ||  sclause.Trim().StartsWith("discoverydate=") )
				{
					cmd.CommandText += "discoveryDate = @discoveryDate";
					object paramValue = sclause.Replace("discoverydate", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@discoveryDate", DbType.DateTime, paramValue); 
				}
				else if(sclause.Trim().StartsWith("lastcommunication ") ||  sclause.Trim().StartsWith("lastcommunication=") )
				{
					cmd.CommandText += "lastCommunication = @lastCommunication";
					object paramValue = sclause.Replace("lastcommunication", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@lastCommunication", DbType.DateTime, paramValue); 
				}
				else if(sclause.Trim().StartsWith("getcommunitystring ") ||  sclause.Trim().StartsWith("getcommunitystring=") )
				{
					cmd.CommandText += "GetCommunityString = @GetCommunityString";
					object paramValue = sclause.Replace("getcommunitystring", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@GetCommunityString", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("setcommunitystring ") ||  sclause.Trim().StartsWith("setcommunitystring=") )
				{
					cmd.CommandText += "SetCommunityString = @SetCommunityString";
					object paramValue = sclause.Replace("setcommunitystring", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@SetCommunityString", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("trapcommunitystring ") ||  sclause.Trim().StartsWith("trapcommunitystring=") )
				{
					cmd.CommandText += "TrapCommunityString = @TrapCommunityString";
					object paramValue = sclause.Replace("trapcommunitystring", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@TrapCommunityString", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("subnet ") ||  sclause.Trim().StartsWith("subnet=") )
				{
					cmd.CommandText += "Subnet = @Subnet";
					object paramValue = sclause.Replace("subnet", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@Subnet", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("hasbeenimported ") ||  sclause.Trim().StartsWith("hasbeenimported=") )
				{
					cmd.CommandText += "HasBeenImported = @HasBeenImported";
					object paramValue = sclause.Replace("hasbeenimported", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@HasBeenImported", DbType.Boolean, paramValue); 
				}
				else if(sclause.Trim().StartsWith("importreason ") ||  sclause.Trim().StartsWith("importreason=") )
				{
					cmd.CommandText += "importReason = @importReason";
					object paramValue = sclause.Replace("importreason", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@importReason", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("postprocessreason ") ||  sclause.Trim().StartsWith("postprocessreason=") )
				{
					cmd.CommandText += "postProcessReason = @postProcessReason";
					object paramValue = sclause.Replace("postprocessreason", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@postProcessReason", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("colorsupport ") ||  sclause.Trim().StartsWith("colorsupport=") )
				{
					cmd.CommandText += "ColorSupport = @ColorSupport";
					object paramValue = sclause.Replace("colorsupport", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ColorSupport", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ppm ") ||  sclause.Trim().StartsWith("ppm=") )
				{
					cmd.CommandText += "PPM = @PPM";
					object paramValue = sclause.Replace("ppm", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@PPM", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("pagecount ") ||  sclause.Trim().StartsWith("pagecount=") )
				{
					cmd.CommandText += "pageCount = @pageCount";
					object paramValue = sclause.Replace("pagecount", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@pageCount", DbType.Int64, paramValue); 
				}
				else if(sclause.Trim().StartsWith("pagecountunit ") ||  sclause.Trim().StartsWith("pagecountunit=") )
				{
					cmd.CommandText += "pageCountUnit = @pageCountUnit";
					object paramValue = sclause.Replace("pagecountunit", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@pageCountUnit", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("duplexsupport ") ||  sclause.Trim().StartsWith("duplexsupport=") )
				{
					cmd.CommandText += "Duplexsupport = @Duplexsupport";
					object paramValue = sclause.Replace("duplexsupport", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@Duplexsupport", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtmiblang ") ||  sclause.Trim().StartsWith("prtmiblang=") )
				{
					cmd.CommandText += "prtMibLang = @prtMibLang";
					object paramValue = sclause.Replace("prtmiblang", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtMibLang", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtmibcountry ") ||  sclause.Trim().StartsWith("prtmibcountry=") )
				{
					cmd.CommandText += "prtMibCountry = @prtMibCountry";
					object paramValue = sclause.Replace("prtmibcountry", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtMibCountry", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtconsolelang ") ||  sclause.Trim().StartsWith("prtconsolelang=") )
				{
					cmd.CommandText += "prtConsoleLang = @prtConsoleLang";
					object paramValue = sclause.Replace("prtconsolelang", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtConsoleLang", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtconsolecountry ") ||  sclause.Trim().StartsWith("prtconsolecountry=") )
				{
					cmd.CommandText += "prtConsoleCountry = @prtConsoleCountry";
					object paramValue = sclause.Replace("prtconsolecountry", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtConsoleCountry", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtpoweroncnt ") ||  sclause.Trim().StartsWith("prtpoweroncnt=") )
				{
					cmd.CommandText += "prtPowerOnCnt = @prtPowerOnCnt";
					object paramValue = sclause.Replace("prtpoweroncnt", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtPowerOnCnt", DbType.Int64, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtmarkermarktech ") ||  sclause.Trim().StartsWith("prtmarkermarktech=") )
				{
					cmd.CommandText += "prtMarkerMarkTech = @prtMarkerMarkTech";
					object paramValue = sclause.Replace("prtmarkermarktech", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtMarkerMarkTech", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ifdescr ") ||  sclause.Trim().StartsWith("ifdescr=") )
				{
					cmd.CommandText += "ifDescr = @ifDescr";
					object paramValue = sclause.Replace("ifdescr", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ifDescr", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipxnetwork ") ||  sclause.Trim().StartsWith("ipxnetwork=") )
				{
					cmd.CommandText += "IPXNetwork = @IPXNetwork";
					object paramValue = sclause.Replace("ipxnetwork", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPXNetwork", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipxaddress ") ||  sclause.Trim().StartsWith("ipxaddress=") )
				{
					cmd.CommandText += "IPXAddress = @IPXAddress";
					object paramValue = sclause.Replace("ipxaddress", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPXAddress", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipxservicename ") ||  sclause.Trim().StartsWith("ipxservicename=") )
				{
					cmd.CommandText += "IPXServiceName = @IPXServiceName";
					object paramValue = sclause.Replace("ipxservicename", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPXServiceName", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("manufacturer ") ||  sclause.Trim().StartsWith("manufacturer=") )
				{
					cmd.CommandText += "Manufacturer = @Manufacturer";
					object paramValue = sclause.Replace("manufacturer", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@Manufacturer", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("model ") ||  sclause.Trim().StartsWith("model=") )
				{
					cmd.CommandText += "Model = @Model";
					object paramValue = sclause.Replace("model", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@Model", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("serialnumber ") ||  sclause.Trim().StartsWith("serialnumber=") )
				{
					cmd.CommandText += "SerialNumber = @SerialNumber";
					object paramValue = sclause.Replace("serialnumber", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@SerialNumber", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("servicetag ") ||  sclause.Trim().StartsWith("servicetag=") )
				{
					cmd.CommandText += "ServiceTag = @ServiceTag";
					object paramValue = sclause.Replace("servicetag", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ServiceTag", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("firmware ") ||  sclause.Trim().StartsWith("firmware=") )
				{
					cmd.CommandText += "Firmware = @Firmware";
					object paramValue = sclause.Replace("firmware", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@Firmware", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("timezone ") ||  sclause.Trim().StartsWith("timezone=") )
				{
					cmd.CommandText += "timeZone = @timeZone";
					object paramValue = sclause.Replace("timezone", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@timeZone", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("dnsname ") ||  sclause.Trim().StartsWith("dnsname=") )
				{
					cmd.CommandText += "DNSName = @DNSName";
					object paramValue = sclause.Replace("dnsname", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@DNSName", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("webenabled ") ||  sclause.Trim().StartsWith("webenabled=") )
				{
					cmd.CommandText += "webEnabled = @webEnabled";
					object paramValue = sclause.Replace("webenabled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@webEnabled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("httpsenabled ") ||  sclause.Trim().StartsWith("httpsenabled=") )
				{
					cmd.CommandText += "HttpsEnabled = @HttpsEnabled";
					object paramValue = sclause.Replace("httpsenabled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@HttpsEnabled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("advfinisherinstalled ") ||  sclause.Trim().StartsWith("advfinisherinstalled=") )
				{
					cmd.CommandText += "advFinisherInstalled = @advFinisherInstalled";
					object paramValue = sclause.Replace("advfinisherinstalled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@advFinisherInstalled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("advfinisherproperties ") ||  sclause.Trim().StartsWith("advfinisherproperties=") )
				{
					cmd.CommandText += "advFinisherProperties = @advFinisherProperties";
					object paramValue = sclause.Replace("advfinisherproperties", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@advFinisherProperties", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scaninstalled ") ||  sclause.Trim().StartsWith("scaninstalled=") )
				{
					cmd.CommandText += "scanInstalled = @scanInstalled";
					object paramValue = sclause.Replace("scaninstalled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@scanInstalled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scanfilecapable ") ||  sclause.Trim().StartsWith("scanfilecapable=") )
				{
					cmd.CommandText += "scanFileCapable = @scanFileCapable";
					object paramValue = sclause.Replace("scanfilecapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@scanFileCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scanemailcapable ") ||  sclause.Trim().StartsWith("scanemailcapable=") )
				{
					cmd.CommandText += "scanEmailCapable = @scanEmailCapable";
					object paramValue = sclause.Replace("scanemailcapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@scanEmailCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scanlanfaxcapable ") ||  sclause.Trim().StartsWith("scanlanfaxcapable=") )
				{
					cmd.CommandText += "scanLanFaxCapable = @scanLanFaxCapable";
					object paramValue = sclause.Replace("scanlanfaxcapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@scanLanFaxCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scanifaxcapable ") ||  sclause.Trim().StartsWith("scanifaxcapable=") )
				{
					cmd.CommandText += "scanIFaxCapable = @scanIFaxCapable";
					object paramValue = sclause.Replace("scanifaxcapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@scanIFaxCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("faxinstalled ") ||  sclause.Trim().StartsWith("faxinstalled=") )
				{
					cmd.CommandText += "faxInstalled = @faxInstalled";
					object paramValue = sclause.Replace("faxinstalled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@faxInstalled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("faxcapable ") ||  sclause.Trim().StartsWith("faxcapable=") )
				{
					cmd.CommandText += "faxCapable = @faxCapable";
					object paramValue = sclause.Replace("faxcapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@faxCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("faxdescr ") ||  sclause.Trim().StartsWith("faxdescr=") )
				{
					cmd.CommandText += "faxDescr = @faxDescr";
					object paramValue = sclause.Replace("faxdescr", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@faxDescr", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("faxphonenumber ") ||  sclause.Trim().StartsWith("faxphonenumber=") )
				{
					cmd.CommandText += "faxPhoneNumber = @faxPhoneNumber";
					object paramValue = sclause.Replace("faxphonenumber", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@faxPhoneNumber", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("faxstatus ") ||  sclause.Trim().StartsWith("faxstatus=") )
				{
					cmd.CommandText += "faxStatus = @faxStatus";
					object paramValue = sclause.Replace("faxstatus", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@faxStatus", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("trapsinstalled ") ||  sclause.Trim().StartsWith("trapsinstalled=") )
				{
					cmd.CommandText += "trapsInstalled = @trapsInstalled";
					object paramValue = sclause.Replace("trapsinstalled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@trapsInstalled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("trapscapable ") ||  sclause.Trim().StartsWith("trapscapable=") )
				{
					cmd.CommandText += "trapsCapable = @trapsCapable";
					object paramValue = sclause.Replace("trapscapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@trapsCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("trapserrorcode ") ||  sclause.Trim().StartsWith("trapserrorcode=") )
				{
					cmd.CommandText += "trapsErrorCode = @trapsErrorCode";
					object paramValue = sclause.Replace("trapserrorcode", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@trapsErrorCode", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("detailusagecntsupported ") ||  sclause.Trim().StartsWith("detailusagecntsupported=") )
				{
					cmd.CommandText += "detailUsageCntSupported = @detailUsageCntSupported";
					object paramValue = sclause.Replace("detailusagecntsupported", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@detailUsageCntSupported", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("lastdataretrieval ") ||  sclause.Trim().StartsWith("lastdataretrieval=") )
				{
					cmd.CommandText += "lastDataRetrieval = @lastDataRetrieval";
					object paramValue = sclause.Replace("lastdataretrieval", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@lastDataRetrieval", DbType.DateTime, paramValue); 
				}
				else if(sclause.Trim().StartsWith("colorppm ") ||  sclause.Trim().StartsWith("colorppm=") )
				{
					cmd.CommandText += "ColorPPM = @ColorPPM";
					object paramValue = sclause.Replace("colorppm", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ColorPPM", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("subnetmask ") ||  sclause.Trim().StartsWith("subnetmask=") )
				{
					cmd.CommandText += "SubnetMask = @SubnetMask";
					object paramValue = sclause.Replace("subnetmask", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@SubnetMask", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("subnetmaskcalc ") ||  sclause.Trim().StartsWith("subnetmaskcalc=") )
				{
					cmd.CommandText += "SubnetMaskCalc = @SubnetMaskCalc";
					object paramValue = sclause.Replace("subnetmaskcalc", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@SubnetMaskCalc", DbType.Boolean, paramValue); 
				}
				else if(sclause.Trim().StartsWith("gatewayaddress ") ||  sclause.Trim().StartsWith("gatewayaddress=") )
				{
					cmd.CommandText += "GatewayAddress = @GatewayAddress";
					object paramValue = sclause.Replace("gatewayaddress", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@GatewayAddress", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("customerassetnumber ") ||  sclause.Trim().StartsWith("customerassetnumber=") )
				{
					cmd.CommandText += "CustomerAssetNumber = @CustomerAssetNumber";
					object paramValue = sclause.Replace("customerassetnumber", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@CustomerAssetNumber", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("xeroxassetnumber ") ||  sclause.Trim().StartsWith("xeroxassetnumber=") )
				{
					cmd.CommandText += "ObrefenAssetNumber = @ObrefenAssetNumber";
					object paramValue = sclause.Replace("xeroxassetnumber", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ObrefenAssetNumber", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("usesnmpv3 ") ||  sclause.Trim().StartsWith("usesnmpv3=") )
				{
					cmd.CommandText += "UseSnmpV3 = @UseSnmpV3";
					object paramValue = sclause.Replace("usesnmpv3", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@UseSnmpV3", DbType.Boolean, paramValue); 
				}
				else if(sclause.Trim().StartsWith("discoveryprotocol ") ||  sclause.Trim().StartsWith("discoveryprotocol=") )
				{
					cmd.CommandText += "DiscoveryProtocol = @DiscoveryProtocol";
					object paramValue = sclause.Replace("discoveryprotocol", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@DiscoveryProtocol", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scanstatus ") ||  sclause.Trim().StartsWith("scanstatus=") )
				{
					cmd.CommandText += "ScanStatus = @ScanStatus";
					object paramValue = sclause.Replace("scanstatus", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ScanStatus", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("scandescr ") ||  sclause.Trim().StartsWith("scandescr=") )
				{
					cmd.CommandText += "ScanDescr = @ScanDescr";
					object paramValue = sclause.Replace("scandescr", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ScanDescr", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipaddresssource ") ||  sclause.Trim().StartsWith("ipaddresssource=") )
				{
					cmd.CommandText += "ipAddressSource = @ipAddressSource";
					object paramValue = sclause.Replace("ipaddresssource", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@ipAddressSource", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("oldmacaddress ") ||  sclause.Trim().StartsWith("oldmacaddress=") )
				{
					cmd.CommandText += "OldMacAddress = @OldMacAddress";
					object paramValue = sclause.Replace("oldmacaddress", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@OldMacAddress", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("macaddresschanged ") ||  sclause.Trim().StartsWith("macaddresschanged=") )
				{
					cmd.CommandText += "MacAddressChanged = @MacAddressChanged";
					object paramValue = sclause.Replace("macaddresschanged", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@MacAddressChanged", DbType.Boolean, paramValue); 
				}
				else if(sclause.Trim().StartsWith("printeruid ") ||  sclause.Trim().StartsWith("printeruid=") )
				{
					cmd.CommandText += "PrinterUID = @PrinterUID";
					object paramValue = new Guid(sclause.Replace("printeruid", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote));
					database.AddInParameter(cmd, "@PrinterUID", DbType.Guid, paramValue); 
				}
				else if(sclause.Trim().StartsWith("jbaconfigured ") ||  sclause.Trim().StartsWith("jbaconfigured=") )
				{
					cmd.CommandText += "JBAConfigured = @JBAConfigured";
					object paramValue = sclause.Replace("jbaconfigured", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@JBAConfigured", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("timeoutcount ") ||  sclause.Trim().StartsWith("timeoutcount=") )
				{
					cmd.CommandText += "TimeOutCount = @TimeOutCount";
					object paramValue = sclause.Replace("timeoutcount", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@TimeOutCount", DbType.Int64, paramValue); 
				}
				else if(sclause.Trim().StartsWith("nicfirmware ") ||  sclause.Trim().StartsWith("nicfirmware=") )
				{
					cmd.CommandText += "nicFirmware = @nicFirmware";
					object paramValue = sclause.Replace("nicfirmware", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@nicFirmware", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("nicmodel ") ||  sclause.Trim().StartsWith("nicmodel=") )
				{
					cmd.CommandText += "nicModel = @nicModel";
					object paramValue = sclause.Replace("nicmodel", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@nicModel", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("actingasrouter ") ||  sclause.Trim().StartsWith("actingasrouter=") )
				{
					cmd.CommandText += "actingAsRouter = @actingAsRouter";
					object paramValue = sclause.Replace("actingasrouter", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@actingAsRouter", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipv4 ") ||  sclause.Trim().StartsWith("ipv4=") )
				{
					cmd.CommandText += "IPv4 = @IPv4";
					object paramValue = sclause.Replace("ipv4", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPv4", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("lastknownipv4 ") ||  sclause.Trim().StartsWith("lastknownipv4=") )
				{
					cmd.CommandText += "LastKnownIPv4 = @LastKnownIPv4";
					object paramValue = sclause.Replace("lastknownipv4", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@LastKnownIPv4", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipv6 ") ||  sclause.Trim().StartsWith("ipv6=") )
				{
					cmd.CommandText += "IPv6 = @IPv6";
					object paramValue = sclause.Replace("ipv6", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPv6", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("lastknownipv6 ") ||  sclause.Trim().StartsWith("lastknownipv6=") )
				{
					cmd.CommandText += "LastKnownIPv6 = @LastKnownIPv6";
					object paramValue = sclause.Replace("lastknownipv6", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@LastKnownIPv6", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipv6prefix ") ||  sclause.Trim().StartsWith("ipv6prefix=") )
				{
					cmd.CommandText += "IPv6Prefix = @IPv6Prefix";
					object paramValue = sclause.Replace("ipv6prefix", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPv6Prefix", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("ipv6networkaddress ") ||  sclause.Trim().StartsWith("ipv6networkaddress=") )
				{
					cmd.CommandText += "IPv6NetworkAddress = @IPv6NetworkAddress";
					object paramValue = sclause.Replace("ipv6networkaddress", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@IPv6NetworkAddress", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("firmwareupgradeenabled ") ||  sclause.Trim().StartsWith("firmwareupgradeenabled=") )
				{
					cmd.CommandText += "FirmWareUpgradeEnabled = @FirmWareUpgradeEnabled";
					object paramValue = sclause.Replace("firmwareupgradeenabled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@FirmWareUpgradeEnabled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("basicmeterreaddate ") ||  sclause.Trim().StartsWith("basicmeterreaddate=") )
				{
					cmd.CommandText += "BasicMeterReadDate = @BasicMeterReadDate";
					object paramValue = sclause.Replace("basicmeterreaddate", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@BasicMeterReadDate", DbType.DateTime, paramValue); 
				}
				else if(sclause.Trim().StartsWith("pagepackpincapable ") ||  sclause.Trim().StartsWith("pagepackpincapable=") )
				{
					cmd.CommandText += "pagePackPINCapable = @pagePackPINCapable";
					object paramValue = sclause.Replace("pagepackpincapable", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@pagePackPINCapable", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("pagepackpinenabled ") ||  sclause.Trim().StartsWith("pagepackpinenabled=") )
				{
					cmd.CommandText += "pagePackPINEnabled = @pagePackPINEnabled";
					object paramValue = sclause.Replace("pagepackpinenabled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@pagePackPINEnabled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("pagepackpinservice ") ||  sclause.Trim().StartsWith("pagepackpinservice=") )
				{
					cmd.CommandText += "pagePackPINService = @pagePackPINService";
					object paramValue = sclause.Replace("pagepackpinservice", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@pagePackPINService", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("dnsreverselookupsucceeded ") ||  sclause.Trim().StartsWith("dnsreverselookupsucceeded=") )
				{
					cmd.CommandText += "DnsReverseLookupSucceeded = @DnsReverseLookupSucceeded";
					object paramValue = sclause.Replace("dnsreverselookupsucceeded", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@DnsReverseLookupSucceeded", DbType.Boolean, paramValue); 
				}
				else if(sclause.Trim().StartsWith("faxphonenumber2 ") ||  sclause.Trim().StartsWith("faxphonenumber2=") )
				{
					cmd.CommandText += "faxPhoneNumber2 = @faxPhoneNumber2";
					object paramValue = sclause.Replace("faxphonenumber2", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@faxPhoneNumber2", DbType.String, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtluikeyboardlang ") ||  sclause.Trim().StartsWith("prtluikeyboardlang=") )
				{
					cmd.CommandText += "prtLUIKeyboardLang = @prtLUIKeyboardLang";
					object paramValue = sclause.Replace("prtluikeyboardlang", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtLUIKeyboardLang", DbType.AnsiString, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtallowfeatureinstallationfile ") ||  sclause.Trim().StartsWith("prtallowfeatureinstallationfile=") )
				{
					cmd.CommandText += "prtAllowFeatureInstallationFile = @prtAllowFeatureInstallationFile";
					object paramValue = sclause.Replace("prtallowfeatureinstallationfile", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtAllowFeatureInstallationFile", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtbillingconfiguration ") ||  sclause.Trim().StartsWith("prtbillingconfiguration=") )
				{
					cmd.CommandText += "prtBillingConfiguration = @prtBillingConfiguration";
					object paramValue = sclause.Replace("prtbillingconfiguration", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtBillingConfiguration", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("prtbillingimpressions ") ||  sclause.Trim().StartsWith("prtbillingimpressions=") )
				{
					cmd.CommandText += "prtBillingImpressions = @prtBillingImpressions";
					object paramValue = sclause.Replace("prtbillingimpressions", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@prtBillingImpressions", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("remoteconsolepanelvalue ") ||  sclause.Trim().StartsWith("remoteconsolepanelvalue=") )
				{
					cmd.CommandText += "RemoteConsolePanelValue = @RemoteConsolePanelValue";
					object paramValue = sclause.Replace("remoteconsolepanelvalue", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@RemoteConsolePanelValue", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("clonefileenabled ") ||  sclause.Trim().StartsWith("clonefileenabled=") )
				{
					cmd.CommandText += "CloneFileEnabled = @CloneFileEnabled";
					object paramValue = sclause.Replace("clonefileenabled", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@CloneFileEnabled", DbType.Int32, paramValue); 
				}
				else if(sclause.Trim().StartsWith("firmwarepatchversion ") ||  sclause.Trim().StartsWith("firmwarepatchversion=") )
				{
					cmd.CommandText += "FirmwarePatchVersion = @FirmwarePatchVersion";
					object paramValue = sclause.Replace("firmwarepatchversion", String.Empty).Trim().TrimStart(equalOperator).Trim().Trim(singleQuote);
					database.AddInParameter(cmd, "@FirmwarePatchVersion", DbType.String, paramValue); 
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + sclause);
				}
				
			}
			IDataReader reader = null;
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			try
			{
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
				if( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
			}
			finally 
			{
				if ( reader != null ) reader.Close();
				database.CloseSharedConnection();
			}
			return rows;
		}
		#endregion

		/// <summary>
		/// Reads all rows, reports their total and keeps only the requested page.
		/// </summary>
		private static void FillPage(IDataReader reader, TList<DiscoveryData> rows, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> all = new TList<DiscoveryData>();
			DiscoveryDataProviderBase.Fill(reader, all, 0, int.MaxValue);
			count = all.Count;
			int added = 0;
			for (int i = Math.Max(start, 0); i < all.Count && added < pageLength; i++)
			{
				rows.Add(all[i]);
				added++;
			}
		}

		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Retrieves rows from the DataSource using a where filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameter"/> object.</param>
		/// <param name="orderBy">A string value representing an SQL order by clause</param>
		/// <param name="start">Index of the first record found to return.</param>
		/// <param name="pageLength">Number of records returned starting at the start index.</param>
		/// <param name="count">Number of records that match this query that are available.</param>
		/// <remarks>
		/// Your business object properties must match column names to allow for this generic method to work properly.
		/// </remarks>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [DiscoveryData]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter item = parameters[i];

					if( i ==0 )					
					{
						cmd.CommandText += " WHERE " + item.Column + " = " + item.Name;
					}
					else
					{
						cmd.CommandText += " AND " + item.Column +  " = " + item.Name;
					}
					cmd.Parameters.AddWithValue(item.Name, item.Value);
				}
			}

			if (!String.IsNullOrEmpty(orderBy))
			{
				cmd.CommandText += " ORDER BY " + orderBy;
			}

			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			IDataReader reader = null;

			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				FillPage(reader, rows, start, pageLength, out count);
				
				if( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
			}
			finally 
			{
				if ( reader != null ) reader.Close();
				database.CloseSharedConnection();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Index of first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">Number of items matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Get_List", _useStoredProcedure);
			IDataReader reader=null;
			
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			try
			{
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
				count = -1;
				
				if( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
			}
			finally 
			{
				if ( reader != null ) reader.Close();
				database.CloseSharedConnection();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets a page's worth of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A string representing a valid SQL where clause. <remarks>Do not include the WHERE idiom.</remarks></param>
		/// <param name="orderBy">A string representing a valid SQL order by clause. <remarks>Do not include the ORDER BY idiom.</remarks></param>
		/// <param name="start">Index of first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">Number of items matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			using(SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [DiscoveryData]") )
			{

				if (!String.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}

				if (!String.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}

				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						FillPage(reader, rows, start, pageLength, out count);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						FillPage(reader, rows, start, pageLength, out count);
					}
				}
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryData_GetByManufacturer index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="manufacturer"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByManufacturer(TransactionManager transactionManager, Nullable<Int32> manufacturer, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByManufacturer", _useStoredProcedure);
			database.AddInParameter(cmd, "@Manufacturer", DbType.Int32, manufacturer);
			IDataReader reader=null;
			
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			try
			{
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
				count = -1;
				
				if( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
			}
			finally 
			{
				if ( reader != null ) reader.Close();
				database.CloseSharedConnection();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ipAddressInt"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByIpAddressInt(TransactionManager transactionManager, Byte[] ipAddressInt, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData";
				cmd.SetRange(DbRangeOptions.Match, new object[] { ipAddressInt }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddress index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ipAddressDecimal"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByIpAddressDecimal(TransactionManager transactionManager, String ipAddressDecimal, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData_ipAddress";
				cmd.SetRange(DbRangeOptions.Match, new object[] { ipAddressDecimal }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="iPv4"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByIPv4(TransactionManager transactionManager, String iPv4, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData_IPv4";
				cmd.SetRange(DbRangeOptions.Match, new object[] { iPv4 }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="iPv6"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByIPv6(TransactionManager transactionManager, String iPv6, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData_IPv6";
				cmd.SetRange(DbRangeOptions.Match, new object[] { iPv6 }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipxAddress index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="iPXAddress"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByIPXAddress(TransactionManager transactionManager, String iPXAddress, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData_ipxAddress";
				cmd.SetRange(DbRangeOptions.Match, new object[] { iPXAddress }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_macaddress index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="mACAddress"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByMACAddress(TransactionManager transactionManager, String mACAddress, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData_macaddress";
				cmd.SetRange(DbRangeOptions.Match, new object[] { mACAddress }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_Unique index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="printerUID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows matching the query.</param>
		/// <returns>Returns a typed collection of DiscoveryDataEntity objects.</returns>
		public override TList<DiscoveryData> GetByPrinterUID(TransactionManager transactionManager, Guid printerUID, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_DiscoveryData_Unique";
				cmd.SetRange(DbRangeOptions.Match, new object[] { printerUID }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		}

		#endregion
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DiscoveryData index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">The Database PrimaryKey.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData"/> class.</returns>
		public override DiscoveryData GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<DiscoveryData> rows = new TList<DiscoveryData>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscoveryData";
				cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						DiscoveryDataProviderBase.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			if(rows.Count == 1)
			{
				return rows[0];
			}
			else if(rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion

		#region Bulk Methods

		/// <summary>
		///	This method helps you to bulk insert records in database.
		/// </summary>
		/// <remarks>
		///	SQL Server Compact Edition does not support bulk copy, so this method always throws.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">Instance of the <see cref="TList`DiscoveryData"/> class to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryData> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion
		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a DiscoveryDataEntity object into the database. Returns true if operation suceeded.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DiscoveryDataEntity object.</param>
		/// <remarks>After inserting to the database, the entity object will be synchronized meaning properties such as AutoGenerate primary key will be updated.</remarks>
		/// <returns>Returns true if operation succeeded; Otherwise, false.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryData entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData") )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscoveryData";
				
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("ipAddressInt"), entity.IpAddressInt);
					record.SetValue(rs.GetOrdinal("ipAddressDecimal"), entity.IpAddressDecimal);
					record.SetValue(rs.GetOrdinal("deviceType"), entity.DeviceType);
					record.SetValue(rs.GetOrdinal("MACAddress"), entity.MACAddress);
					record.SetValue(rs.GetOrdinal("sysDescr"), entity.SysDescr);
					record.SetValue(rs.GetOrdinal("sysObjectID"), entity.SysObjectID);
					record.SetValue(rs.GetOrdinal("sysName"), entity.SysName);
					record.SetValue(rs.GetOrdinal("sysLocation"), entity.SysLocation);
					record.SetValue(rs.GetOrdinal("sysContact"), entity.SysContact);
					record.SetValue(rs.GetOrdinal("sysUptime"), entity.SysUptime);
					record.SetValue(rs.GetOrdinal("hrDeviceStatus"), entity.HrDeviceStatus);
					record.SetValue(rs.GetOrdinal("hrPrinterStatus"), entity.HrPrinterStatus);
					record.SetValue(rs.GetOrdinal("hrPrinterDetectedErrorState"), entity.HrPrinterDetectedErrorState);
					record.SetValue(rs.GetOrdinal("hrDeviceDescr"), entity.HrDeviceDescr);
					record.SetValue(rs.GetOrdinal("hrDeviceIndex"), entity.HrDeviceIndex);
					record.SetValue(rs.GetOrdinal("hrMemSize"), entity.HrMemSize);
					record.SetValue(rs.GetOrdinal("fixedDiskPresent"), entity.FixedDiskPresent);
					record.SetValue(rs.GetOrdinal("fixedDiskSize"), entity.FixedDiskSize);
					record.SetValue(rs.GetOrdinal("discoveryDate"), entity.DiscoveryDate);
					record.SetValue(rs.GetOrdinal("lastCommunication"), entity.LastCommunication);
					record.SetValue(rs.GetOrdinal("GetCommunityString"), entity.GetCommunityString);
					record.SetValue(rs.GetOrdinal("SetCommunityString"), entity.SetCommunityString);
					record.SetValue(rs.GetOrdinal("TrapCommunityString"), entity.TrapCommunityString);
					record.SetValue(rs.GetOrdinal("Subnet"), entity.Subnet);
					record.SetValue(rs.GetOrdinal("HasBeenImported"), entity.HasBeenImported);
					record.SetValue(rs.GetOrdinal("importReason"), entity.ImportReason);
					record.SetValue(rs.GetOrdinal("postProcessReason"), entity.PostProcessReason);
					record.SetValue(rs.GetOrdinal("ColorSupport"), entity.ColorSupport);
					record.SetValue(rs.GetOrdinal("PPM"), entity.PPM);
					record.SetValue(rs.GetOrdinal("pageCount"), entity.PageCount);
					record.SetValue(rs.GetOrdinal("pageCountUnit"), entity.PageCountUnit);
					record.SetValue(rs.GetOrdinal("Duplexsupport"), entity.Duplexsupport);
					record.SetValue(rs.GetOrdinal("prtMibLang"), entity.PrtMibLang);
					record.SetValue(rs.GetOrdinal("prtMibCountry"), entity.PrtMibCountry);
					record.SetValue(rs.GetOrdinal("prtConsoleLang"), entity.PrtConsoleLang);
					record.SetValue(rs.GetOrdinal("prtConsoleCountry"), entity.PrtConsoleCountry);
					record.SetValue(rs.GetOrdinal("prtPowerOnCnt"), entity.PrtPowerOnCnt);
					record.SetValue(rs.GetOrdinal("prtMarkerMarkTech"), entity.PrtMarkerMarkTech);
					record.SetValue(rs.GetOrdinal("ifDescr"), entity.IfDescr);
					record.SetValue(rs.GetOrdinal("IPXNetwork"), entity.IPXNetwork);
					record.SetValue(rs.GetOrdinal("IPXAddress"), entity.IPXAddress);
					record.SetValue(rs.GetOrdinal("IPXServiceName"), entity.IPXServiceName);
					record.SetValue(rs.GetOrdinal("Manufacturer"), entity.Manufacturer);
					record.SetValue(rs.GetOrdinal("Model"), entity.Model);
					record.SetValue(rs.GetOrdinal("SerialNumber"), entity.SerialNumber);
					record.SetValue(rs.GetOrdinal("ServiceTag"), entity.ServiceTag);
					record.SetValue(rs.GetOrdinal("Firmware"), entity.Firmware);
					record.SetValue(rs.GetOrdinal("timeZone"), entity.TimeZone);
					record.SetValue(rs.GetOrdinal("DNSName"), entity.DNSName);
					record.SetValue(rs.GetOrdinal("webEnabled"), entity.WebEnabled);
					record.SetValue(rs.GetOrdinal("HttpsEnabled"), entity.HttpsEnabled);
					record.SetValue(rs.GetOrdinal("advFinisherInstalled"), entity.AdvFinisherInstalled);
					record.SetValue(rs.GetOrdinal("advFinisherProperties"), entity.AdvFinisherProperties);
					record.SetValue(rs.GetOrdinal("scanInstalled"), entity.ScanInstalled);
					record.SetValue(rs.GetOrdinal("scanFileCapable"), entity.ScanFileCapable);
					record.SetValue(rs.GetOrdinal("scanEmailCapable"), entity.ScanEmailCapable);
					record.SetValue(rs.GetOrdinal("scanLanFaxCapable"), entity.ScanLanFaxCapable);
					record.SetValue(rs.GetOrdinal("scanIFaxCapable"), entity.ScanIFaxCapable);
					record.SetValue(rs.GetOrdinal("faxInstalled"), entity.FaxInstalled);
					record.SetValue(rs.GetOrdinal("faxCapable"), entity.FaxCapable);
					record.SetValue(rs.GetOrdinal("faxDescr"), entity.FaxDescr);
					record.SetValue(rs.GetOrdinal("faxPhoneNumber"), entity.FaxPhoneNumber);
					record.SetValue(rs.GetOrdinal("faxStatus"), entity.FaxStatus);
					record.SetValue(rs.GetOrdinal("trapsInstalled"), entity.TrapsInstalled);
					record.SetValue(rs.GetOrdinal("trapsCapable"), entity.TrapsCapable);
					record.SetValue(rs.GetOrdinal("trapsErrorCode"), entity.TrapsErrorCode);
					record.SetValue(rs.GetOrdinal("detailUsageCntSupported"), entity.DetailUsageCntSupported);
					record.SetValue(rs.GetOrdinal("lastDataRetrieval"), entity.LastDataRetrieval);
					record.SetValue(rs.GetOrdinal("ColorPPM"), entity.ColorPPM);
					record.SetValue(rs.GetOrdinal("SubnetMask"), entity.SubnetMask);
					record.SetValue(rs.GetOrdinal("SubnetMaskCalc"), entity.SubnetMaskCalc);
					record.SetValue(rs.GetOrdinal("GatewayAddress"), entity.GatewayAddress);
					record.SetValue(rs.GetOrdinal("CustomerAssetNumber"), entity.CustomerAssetNumber);
					record.SetValue(rs.GetOrdinal("ObrefenAssetNumber"), entity.ObrefenAssetNumber);
					record.SetValue(rs.GetOrdinal("UseSnmpV3"), entity.UseSnmpV3);
					record.SetValue(rs.GetOrdinal("DiscoveryProtocol"), entity.DiscoveryProtocol);
					record.SetValue(rs.GetOrdinal("ScanStatus"), entity.ScanStatus);
					record.SetValue(rs.GetOrdinal("ScanDescr"), entity.ScanDescr);
					record.SetValue(rs.GetOrdinal("ipAddressSource"), entity.IpAddressSource);
					record.SetValue(rs.GetOrdinal("OldMacAddress"), entity.OldMacAddress);
					record.SetValue(rs.GetOrdinal("MacAddressChanged"), entity.MacAddressChanged);
					record.SetValue(rs.GetOrdinal("PrinterUID"), entity.PrinterUID);
					record.SetValue(rs.GetOrdinal("JBAConfigured"), entity.JBAConfigured);
					record.SetValue(rs.GetOrdinal("TimeOutCount"), entity.TimeOutCount);
					record.SetValue(rs.GetOrdinal("nicFirmware"), entity.NicFirmware);
					record.SetValue(rs.GetOrdinal("nicModel"), entity.NicModel);
					record.SetValue(rs.GetOrdinal("actingAsRouter"), entity.ActingAsRouter);
					record.SetValue(rs.GetOrdinal("IPv4"), entity.IPv4);
					record.SetValue(rs.GetOrdinal("LastKnownIPv4"), entity.LastKnownIPv4);
					record.SetValue(rs.GetOrdinal("IPv6"), entity.IPv6);
					record.SetValue(rs.GetOrdinal("LastKnownIPv6"), entity.LastKnownIPv6);
					record.SetValue(rs.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
					record.SetValue(rs.GetOrdinal("IPv6NetworkAddress"), entity.IPv6NetworkAddress);
					record.SetValue(rs.GetOrdinal("FirmWareUpgradeEnabled"), entity.FirmWareUpgradeEnabled);
					record.SetValue(rs.GetOrdinal("BasicMeterReadDate"), entity.BasicMeterReadDate);
					record.SetValue(rs.GetOrdinal("pagePackPINCapable"), entity.PagePackPINCapable);
					record.SetValue(rs.GetOrdinal("pagePackPINEnabled"), entity.PagePackPINEnabled);
					record.SetValue(rs.GetOrdinal("pagePackPINService"), entity.PagePackPINService);
					record.SetValue(rs.GetOrdinal("DnsReverseLookupSucceeded"), entity.DnsReverseLookupSucceeded);
					record.SetValue(rs.GetOrdinal("faxPhoneNumber2"), entity.FaxPhoneNumber2);
					record.SetValue(rs.GetOrdinal("prtLUIKeyboardLang"), entity.PrtLUIKeyboardLang);
					record.SetValue(rs.GetOrdinal("prtAllowFeatureInstallationFile"), entity.PrtAllowFeatureInstallationFile);
					record.SetValue(rs.GetOrdinal("prtBillingConfiguration"), entity.prtBillingConfiguration);
					record.SetValue(rs.GetOrdinal("prtBillingImpressions"), entity.prtBillingImpressions);
					record.SetValue(rs.GetOrdinal("RemoteConsolePanelValue"), entity.RemoteConsolePanelValue);
					record.SetValue(rs.GetOrdinal("CloneFileEnabled"), entity.CloneFileEnabled);
					record.SetValue(rs.GetOrdinal("FirmwarePatchVersion"), entity.FirmwarePatchVersion);
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					entity.PrimKey = (int)rs.GetValue(rs.GetOrdinal("PrimKey"));
					results++;
				}
			}

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}

		#endregion
		
		#region Update Methods

		/// <summary>
		///	Updates an existing row in the DataSource with the primary key
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Instance of DiscoveryData class to Update.</param>
		/// <returns>Returns true if operation succeeded; Otherwise, false.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryData entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using(SqlCeCommand cmd = new SqlCeCommand("DiscoveryData"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscoveryData";
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("ipAddressInt"), entity.IpAddressInt);
						rs.SetValue(rs.GetOrdinal("ipAddressDecimal"), entity.IpAddressDecimal);
						rs.SetValue(rs.GetOrdinal("deviceType"), entity.DeviceType);
						rs.SetValue(rs.GetOrdinal("MACAddress"), entity.MACAddress);
						rs.SetValue(rs.GetOrdinal("sysDescr"), entity.SysDescr);
						rs.SetValue(rs.GetOrdinal("sysObjectID"), entity.SysObjectID);
						rs.SetValue(rs.GetOrdinal("sysName"), entity.SysName);
						rs.SetValue(rs.GetOrdinal("sysLocation"), entity.SysLocation);
						rs.SetValue(rs.GetOrdinal("sysContact"), entity.SysContact);
						rs.SetValue(rs.GetOrdinal("sysUptime"), entity.SysUptime);
						rs.SetValue(rs.GetOrdinal("hrDeviceStatus"), entity.HrDeviceStatus);
						rs.SetValue(rs.GetOrdinal("hrPrinterStatus"), entity.HrPrinterStatus);
						rs.SetValue(rs.GetOrdinal("hrPrinterDetectedErrorState"), entity.HrPrinterDetectedErrorState);
						rs.SetValue(rs.GetOrdinal("hrDeviceDescr"), entity.HrDeviceDescr);
						rs.SetValue(rs.GetOrdinal("hrDeviceIndex"), entity.HrDeviceIndex);
						rs.SetValue(rs.GetOrdinal("hrMemSize"), entity.HrMemSize);
						rs.SetValue(rs.GetOrdinal("fixedDiskPresent"), entity.FixedDiskPresent);
						rs.SetValue(rs.GetOrdinal("fixedDiskSize"), entity.FixedDiskSize);
						rs.SetValue(rs.GetOrdinal("discoveryDate"), entity.DiscoveryDate);
						rs.SetValue(rs.GetOrdinal("lastCommunication"), entity.LastCommunication);
						rs.SetValue(rs.GetOrdinal("GetCommunityString"), entity.GetCommunityString);
						rs.SetValue(rs.GetOrdinal("SetCommunityString"), entity.SetCommunityString);
						rs.SetValue(rs.GetOrdinal("TrapCommunityString"), entity.TrapCommunityString);
						rs.SetValue(rs.GetOrdinal("Subnet"), entity.Subnet);
						rs.SetValue(rs.GetOrdinal("HasBeenImported"), entity.HasBeenImported);
						rs.SetValue(rs.GetOrdinal("importReason"), entity.ImportReason);
						rs.SetValue(rs.GetOrdinal("postProcessReason"), entity.PostProcessReason);
						rs.SetValue(rs.GetOrdinal("ColorSupport"), entity.ColorSupport);
						rs.SetValue(rs.GetOrdinal("PPM"), entity.PPM);
						rs.SetValue(rs.GetOrdinal("pageCount"), entity.PageCount);
						rs.SetValue(rs.GetOrdinal("pageCountUnit"), entity.PageCountUnit);
						rs.SetValue(rs.GetOrdinal("Duplexsupport"), entity.Duplexsupport);
						rs.SetValue(rs.GetOrdinal("prtMibLang"), entity.PrtMibLang);
						rs.SetValue(rs.GetOrdinal("prtMibCountry"), entity.PrtMibCountry);
						rs.SetValue(rs.GetOrdinal("prtConsoleLang"), entity.PrtConsoleLang);
						rs.SetValue(rs.GetOrdinal("prtConsoleCountry"), entity.PrtConsoleCountry);
						rs.SetValue(rs.GetOrdinal("prtPowerOnCnt"), entity.PrtPowerOnCnt);
						rs.SetValue(rs.GetOrdinal("prtMarkerMarkTech"), entity.PrtMarkerMarkTech);
						rs.SetValue(rs.GetOrdinal("ifDescr"), entity.IfDescr);
						rs.SetValue(rs.GetOrdinal("IPXNetwork"), entity.IPXNetwork);
						rs.SetValue(rs.GetOrdinal("IPXAddress"), entity.IPXAddress);
						rs.SetValue(rs.GetOrdinal("IPXServiceName"), entity.IPXServiceName);
						rs.SetValue(rs.GetOrdinal("Manufacturer"), entity.Manufacturer);
						rs.SetValue(rs.GetOrdinal("Model"), entity.Model);
						rs.SetValue(rs.GetOrdinal("SerialNumber"), entity.SerialNumber);
						rs.SetValue(rs.GetOrdinal("ServiceTag"), entity.ServiceTag);
						rs.SetValue(rs.GetOrdinal("Firmware"), entity.Firmware);
						rs.SetValue(rs.GetOrdinal("timeZone"), entity.TimeZone);
						rs.SetValue(rs.GetOrdinal("DNSName"), entity.DNSName);
						rs.SetValue(rs.GetOrdinal("webEnabled"), entity.WebEnabled);
						rs.SetValue(rs.GetOrdinal("HttpsEnabled"), entity.HttpsEnabled);
						rs.SetValue(rs.GetOrdinal("advFinisherInstalled"), entity.AdvFinisherInstalled);
						rs.SetValue(rs.GetOrdinal("advFinisherProperties"), entity.AdvFinisherProperties);
						rs.SetValue(rs.GetOrdinal("scanInstalled"), entity.ScanInstalled);
						rs.SetValue(rs.GetOrdinal("scanFileCapable"), entity.ScanFileCapable);
						rs.SetValue(rs.GetOrdinal("scanEmailCapable"), entity.ScanEmailCapable);
						rs.SetValue(rs.GetOrdinal("scanLanFaxCapable"), entity.ScanLanFaxCapable);
						rs.SetValue(rs.GetOrdinal("scanIFaxCapable"), entity.ScanIFaxCapable);
						rs.SetValue(rs.GetOrdinal("faxInstalled"), entity.FaxInstalled);
						rs.SetValue(rs.GetOrdinal("faxCapable"), entity.FaxCapable);
						rs.SetValue(rs.GetOrdinal("faxDescr"), entity.FaxDescr);
						rs.SetValue(rs.GetOrdinal("faxPhoneNumber"), entity.FaxPhoneNumber);
						rs.SetValue(rs.GetOrdinal("faxStatus"), entity.FaxStatus);
						rs.SetValue(rs.GetOrdinal("trapsInstalled"), entity.TrapsInstalled);
						rs.SetValue(rs.GetOrdinal("trapsCapable"), entity.TrapsCapable);
						rs.SetValue(rs.GetOrdinal("trapsErrorCode"), entity.TrapsErrorCode);
						rs.SetValue(rs.GetOrdinal("detailUsageCntSupported"), entity.DetailUsageCntSupported);
						rs.SetValue(rs.GetOrdinal("lastDataRetrieval"), entity.LastDataRetrieval);
						rs.SetValue(rs.GetOrdinal("ColorPPM"), entity.ColorPPM);
						rs.SetValue(rs.GetOrdinal("SubnetMask"), entity.SubnetMask);
						rs.SetValue(rs.GetOrdinal("SubnetMaskCalc"), entity.SubnetMaskCalc);
						rs.SetValue(rs.GetOrdinal("GatewayAddress"), entity.GatewayAddress);
						rs.SetValue(rs.GetOrdinal("CustomerAssetNumber"), entity.CustomerAssetNumber);
						rs.SetValue(rs.GetOrdinal("ObrefenAssetNumber"), entity.ObrefenAssetNumber);
						rs.SetValue(rs.GetOrdinal("UseSnmpV3"), entity.UseSnmpV3);
						rs.SetValue(rs.GetOrdinal("DiscoveryProtocol"), entity.DiscoveryProtocol);
						rs.SetValue(rs.GetOrdinal("ScanStatus"), entity.ScanStatus);
						rs.SetValue(rs.GetOrdinal("ScanDescr"), entity.ScanDescr);
						rs.SetValue(rs.GetOrdinal("ipAddressSource"), entity.IpAddressSource);
						rs.SetValue(rs.GetOrdinal("OldMacAddress"), entity.OldMacAddress);
						rs.SetValue(rs.GetOrdinal("MacAddressChanged"), entity.MacAddressChanged);
						rs.SetValue(rs.GetOrdinal("PrinterUID"), entity.PrinterUID);
						rs.SetValue(rs.GetOrdinal("JBAConfigured"), entity.JBAConfigured);
						rs.SetValue(rs.GetOrdinal("TimeOutCount"), entity.TimeOutCount);
						rs.SetValue(rs.GetOrdinal("nicFirmware"), entity.NicFirmware);
						rs.SetValue(rs.GetOrdinal("nicModel"), entity.NicModel);
						rs.SetValue(rs.GetOrdinal("actingAsRouter"), entity.ActingAsRouter);
						rs.SetValue(rs.GetOrdinal("IPv4"), entity.IPv4);
						rs.SetValue(rs.GetOrdinal("LastKnownIPv4"), entity.LastKnownIPv4);
						rs.SetValue(rs.GetOrdinal("IPv6"), entity.IPv6);
						rs.SetValue(rs.GetOrdinal("LastKnownIPv6"), entity.LastKnownIPv6);
						rs.SetValue(rs.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
						rs.SetValue(rs.GetOrdinal("IPv6NetworkAddress"), entity.IPv6NetworkAddress);
						rs.SetValue(rs.GetOrdinal("FirmWareUpgradeEnabled"), entity.FirmWareUpgradeEnabled);
						rs.SetValue(rs.GetOrdinal("BasicMeterReadDate"), entity.BasicMeterReadDate);
						rs.SetValue(rs.GetOrdinal("pagePackPINCapable"), entity.PagePackPINCapable);
						rs.SetValue(rs.GetOrdinal("pagePackPINEnabled"), entity.PagePackPINEnabled);
						rs.SetValue(rs.GetOrdinal("pagePackPINService"), entity.PagePackPINService);
						rs.SetValue(rs.GetOrdinal("DnsReverseLookupSucceeded"), entity.DnsReverseLookupSucceeded);
						rs.SetValue(rs.GetOrdinal("faxPhoneNumber2"), entity.FaxPhoneNumber2);
						rs.SetValue(rs.GetOrdinal("prtLUIKeyboardLang"), entity.PrtLUIKeyboardLang);
						rs.SetValue(rs.GetOrdinal("prtAllowFeatureInstallationFile"), entity.PrtAllowFeatureInstallationFile);
						rs.SetValue(rs.GetOrdinal("prtBillingConfiguration"), entity.prtBillingConfiguration);
						rs.SetValue(rs.GetOrdinal("prtBillingImpressions"), entity.prtBillingImpressions);
						rs.SetValue(rs.GetOrdinal("RemoteConsolePanelValue"), entity.RemoteConsolePanelValue);
						rs.SetValue(rs.GetOrdinal("CloneFileEnabled"), entity.CloneFileEnabled);
						rs.SetValue(rs.GetOrdinal("FirmwarePatchVersion"), entity.FirmwarePatchVersion);
						rs.Update();
						results++;
					}
				}
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}

		#endregion
	}
}
