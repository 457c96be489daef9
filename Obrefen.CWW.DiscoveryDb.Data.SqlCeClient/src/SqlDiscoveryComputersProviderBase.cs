using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the base class for any <see cref="DiscoveryComputersProviderBase"/> implementation.
	/// It exposes methods that perform database actions and return data transfer objects
	/// using the supported <see cref="TList"/> implementation
	/// </summary>
	/// <remarks>
	/// Useful if you need to repackage data transfer objects or read them with a <see cref="System.Data.IDataReader"/>.
	/// </remarks>
	public class SqlDiscoveryComputersProviderBase : DiscoveryComputersProviderBase
	{
		#region Declarations

		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		public SqlDiscoveryComputersProviderBase()
		{ }

		/// <summary>
		/// Constructs an instance of this class using the connection string passed in.
		/// </summary>
		/// <param name="connectionString">Database connection string</param>
		/// <param name="useStoredProcedure">Should the provider use stored procedures</param>
		/// <param name="providerInvariantName">Invariant name for this provider</param>
		public SqlDiscoveryComputersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properities

		/// <summary>
		/// Gets or sets the database connection string
		/// </summary>
		/// <value>The connection string</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedures.
		/// </summary>
		/// <value>
		///		<see langword="true"/> if we should use stored procedures; otherwise, <see langword="false"/>.
		/// </value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the invariant provider name of the Provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the 'DiscoveryComputers' table.
		/// </summary>
		/// <param name="co_CompRowID">Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 co_CompRowID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryComputers");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DiscoveryComputers";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{co_CompRowID},null);
			
			int results = 0;
			
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}

			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryComputers), co_CompRowID));
			}
			
			
			if (results == 0)
			{
				return false;
			}
			
			return System.Convert.ToBoolean(results);
		}
		#endregion

		#region Find Methods
		
		/// <summary>
		/// 	Finds rows in the 'DiscoveryComputers' table that match the criteria of the 'Where Clause' that you specify.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to be executed in order to retrieve data in the database.</param>
		/// <param name="start">Specify the first ordinal of the result set that you want to be returned. For e.g., specify 0 to indicate the first row in the result set.</param>
		/// <param name="pageLength">Specify the range of records to be returned from the database.</param>
		/// <param name="count">Returns the total no. of rows in the resultset provided the resultset was returned using TOP. If your result returns all rows, then TableName_GetTotalItems should be used instead if you need to get the total rows. This is more of a performance enhancing scenario</param>
		/// <remarks>Only equality filters (column = value) are supported. 
		/// Multiple filters can be combined using AND, or using OR.
		/// </remarks> 
		/// <returns>Returns a typed collection of <c>DiscoveryComputers</c> objects.</returns>
		public override TList<DiscoveryComputers> Find (TransactionManager transactionManager, string whereClause, System.Int32 start, System.Int32 pageLength, out System.Int32 count)
		{	
		
			string appendAnd=null;
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<DiscoveryComputers>();
			}
			
			Database database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand(@"SELECT * FROM [DiscoveryComputers]");
			
			whereClause = whereClause.Replace(" AND ", "| AND ").Replace(" OR ", "| OR ");
			string[] filters = whereClause.ToLower().Split('|');
			char[] equalarray = {'='};
			char[] quotedarray = {'\''};
			// append the user defined filters
			for (int i = 0; i < filters.Length; i++)
			{
				string token = filters[i];
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					appendAnd = token.StartsWith(" or ") ? " OR " : " AND ";
					token = token.Substring(appendAnd.Length);
					commandWrapper.CommandText += appendAnd;
				}
				
				if (token.Trim().StartsWith("Co_CompRowID".ToLower()+" ") || token.Trim().StartsWith("Co_CompRowID".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CompRowID = @co_CompRowID";
					object testValue = token.Replace("Co_CompRowID".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CompRowID", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_CompUID".ToLower()+" ") || token.Trim().StartsWith("Co_CompUID".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CompUID = @co_CompUID";
					object testValue = token.Replace("Co_CompUID".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CompUID", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_DomNameCurrent".ToLower()+" ") || token.Trim().StartsWith("Co_DomNameCurrent".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DomNameCurrent = @co_DomNameCurrent";
					object testValue = token.Replace("Co_DomNameCurrent".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DomNameCurrent", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_DomNamePrevious".ToLower()+" ") || token.Trim().StartsWith("Co_DomNamePrevious".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DomNamePrevious = @co_DomNamePrevious";
					object testValue = token.Replace("Co_DomNamePrevious".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DomNamePrevious", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_CompNameCurrent".ToLower()+" ") || token.Trim().StartsWith("Co_CompNameCurrent".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CompNameCurrent = @co_CompNameCurrent";
					object testValue = token.Replace("Co_CompNameCurrent".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CompNameCurrent", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_CompNamePrevious".ToLower()+" ") || token.Trim().StartsWith("Co_CompNamePrevious".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CompNamePrevious = @co_CompNamePrevious";
					object testValue = token.Replace("Co_CompNamePrevious".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CompNamePrevious", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_NameDNS".ToLower()+" ") || token.Trim().StartsWith("Co_NameDNS".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_NameDNS = @co_NameDNS";
					object testValue = token.Replace("Co_NameDNS".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_NameDNS", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_NameActiveDirectory".ToLower()+" ") || token.Trim().StartsWith("Co_NameActiveDirectory".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_NameActiveDirectory = @co_NameActiveDirectory";
					object testValue = token.Replace("Co_NameActiveDirectory".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_NameActiveDirectory", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_HasBeenImported".ToLower()+" ") || token.Trim().StartsWith("Co_HasBeenImported".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_HasBeenImported = @co_HasBeenImported";
					object testValue = token.Replace("Co_HasBeenImported".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_HasBeenImported", DbType.Boolean, testValue);
				}
				else if (token.Trim().StartsWith("Co_BasicDataStatusCode".ToLower()+" ") || token.Trim().StartsWith("Co_BasicDataStatusCode".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_BasicDataStatusCode = @co_BasicDataStatusCode";
					object testValue = token.Replace("Co_BasicDataStatusCode".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_BasicDataStatusCode", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_DetailDataStatusCode".ToLower()+" ") || token.Trim().StartsWith("Co_DetailDataStatusCode".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DetailDataStatusCode = @co_DetailDataStatusCode";
					object testValue = token.Replace("Co_DetailDataStatusCode".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DetailDataStatusCode", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_InMasterBrowserList".ToLower()+" ") || token.Trim().StartsWith("Co_InMasterBrowserList".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_InMasterBrowserList = @co_InMasterBrowserList";
					object testValue = token.Replace("Co_InMasterBrowserList".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_InMasterBrowserList", DbType.Boolean, testValue);
				}
				else if (token.Trim().StartsWith("Co_ICMPPingState".ToLower()+" ") || token.Trim().StartsWith("Co_ICMPPingState".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_ICMPPingState = @co_ICMPPingState";
					object testValue = token.Replace("Co_ICMPPingState".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_ICMPPingState", DbType.Boolean, testValue);
				}
				else if (token.Trim().StartsWith("Co_BestIPAddress".ToLower()+" ") || token.Trim().StartsWith("Co_BestIPAddress".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_BestIPAddress = @co_BestIPAddress";
					object testValue = token.Replace("Co_BestIPAddress".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_BestIPAddress", DbType.AnsiString, testValue);
				}
				else if (token.Trim().StartsWith("Co_BestMACAddress".ToLower()+" ") || token.Trim().StartsWith("Co_BestMACAddress".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_BestMACAddress = @co_BestMACAddress";
					object testValue = token.Replace("Co_BestMACAddress".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_BestMACAddress", DbType.AnsiStringFixedLength, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSTypeID".ToLower()+" ") || token.Trim().StartsWith("Co_OSTypeID".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSTypeID = @co_OSTypeID";
					object testValue = token.Replace("Co_OSTypeID".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSTypeID", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSVersion".ToLower()+" ") || token.Trim().StartsWith("Co_OSVersion".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSVersion = @co_OSVersion";
					object testValue = token.Replace("Co_OSVersion".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSVersion", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSBuildNumber".ToLower()+" ") || token.Trim().StartsWith("Co_OSBuildNumber".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSBuildNumber = @co_OSBuildNumber";
					object testValue = token.Replace("Co_OSBuildNumber".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSBuildNumber", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSComment".ToLower()+" ") || token.Trim().StartsWith("Co_OSComment".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSComment = @co_OSComment";
					object testValue = token.Replace("Co_OSComment".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSComment", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSManufacturer".ToLower()+" ") || token.Trim().StartsWith("Co_OSManufacturer".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSManufacturer = @co_OSManufacturer";
					object testValue = token.Replace("Co_OSManufacturer".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSManufacturer", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSSerialNumber".ToLower()+" ") || token.Trim().StartsWith("Co_OSSerialNumber".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSSerialNumber = @co_OSSerialNumber";
					object testValue = token.Replace("Co_OSSerialNumber".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSSerialNumber", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSServicePackLevel".ToLower()+" ") || token.Trim().StartsWith("Co_OSServicePackLevel".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSServicePackLevel = @co_OSServicePackLevel";
					object testValue = token.Replace("Co_OSServicePackLevel".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSServicePackLevel", DbType.AnsiString, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSOwnerName".ToLower()+" ") || token.Trim().StartsWith("Co_OSOwnerName".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSOwnerName = @co_OSOwnerName";
					object testValue = token.Replace("Co_OSOwnerName".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSOwnerName", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSTimeZone".ToLower()+" ") || token.Trim().StartsWith("Co_OSTimeZone".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSTimeZone = @co_OSTimeZone";
					object testValue = token.Replace("Co_OSTimeZone".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSTimeZone", DbType.AnsiString, testValue);
				}
				else if (token.Trim().StartsWith("Co_CPUNumberOfProcessors".ToLower()+" ") || token.Trim().StartsWith("Co_CPUNumberOfProcessors".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CPUNumberOfProcessors = @co_CPUNumberOfProcessors";
					object testValue = token.Replace("Co_CPUNumberOfProcessors".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CPUNumberOfProcessors", DbType.Byte, testValue);
				}
				else if (token.Trim().StartsWith("Co_CPUType".ToLower()+" ") || token.Trim().StartsWith("Co_CPUType".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CPUType = @co_CPUType";
					object testValue = token.Replace("Co_CPUType".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CPUType", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_CPUSpeedMhz".ToLower()+" ") || token.Trim().StartsWith("Co_CPUSpeedMhz".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CPUSpeedMhz = @co_CPUSpeedMhz";
					object testValue = token.Replace("Co_CPUSpeedMhz".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CPUSpeedMhz", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_CPULoadPercent".ToLower()+" ") || token.Trim().StartsWith("Co_CPULoadPercent".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CPULoadPercent = @co_CPULoadPercent";
					object testValue = token.Replace("Co_CPULoadPercent".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CPULoadPercent", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_DevType".ToLower()+" ") || token.Trim().StartsWith("Co_DevType".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DevType = @co_DevType";
					object testValue = token.Replace("Co_DevType".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DevType", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_DevSerialNumber".ToLower()+" ") || token.Trim().StartsWith("Co_DevSerialNumber".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DevSerialNumber = @co_DevSerialNumber";
					object testValue = token.Replace("Co_DevSerialNumber".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DevSerialNumber", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_DevManufacturer".ToLower()+" ") || token.Trim().StartsWith("Co_DevManufacturer".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DevManufacturer = @co_DevManufacturer";
					object testValue = token.Replace("Co_DevManufacturer".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DevManufacturer", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_DevModel".ToLower()+" ") || token.Trim().StartsWith("Co_DevModel".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DevModel = @co_DevModel";
					object testValue = token.Replace("Co_DevModel".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DevModel", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_DevChassisTypeBitField".ToLower()+" ") || token.Trim().StartsWith("Co_DevChassisTypeBitField".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DevChassisTypeBitField = @co_DevChassisTypeBitField";
					object testValue = token.Replace("Co_DevChassisTypeBitField".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DevChassisTypeBitField", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_DevBIOSVersion".ToLower()+" ") || token.Trim().StartsWith("Co_DevBIOSVersion".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DevBIOSVersion = @co_DevBIOSVersion";
					object testValue = token.Replace("Co_DevBIOSVersion".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DevBIOSVersion", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_PhysMemTotalMB".ToLower()+" ") || token.Trim().StartsWith("Co_PhysMemTotalMB".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_PhysMemTotalMB = @co_PhysMemTotalMB";
					object testValue = token.Replace("Co_PhysMemTotalMB".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_PhysMemTotalMB", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_PhysMemFreeMB".ToLower()+" ") || token.Trim().StartsWith("Co_PhysMemFreeMB".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_PhysMemFreeMB = @co_PhysMemFreeMB";
					object testValue = token.Replace("Co_PhysMemFreeMB".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_PhysMemFreeMB", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_HDiskTotalMB".ToLower()+" ") || token.Trim().StartsWith("Co_HDiskTotalMB".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_HDiskTotalMB = @co_HDiskTotalMB";
					object testValue = token.Replace("Co_HDiskTotalMB".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_HDiskTotalMB", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_HDiskFreeMB".ToLower()+" ") || token.Trim().StartsWith("Co_HDiskFreeMB".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_HDiskFreeMB = @co_HDiskFreeMB";
					object testValue = token.Replace("Co_HDiskFreeMB".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_HDiskFreeMB", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_HDiskSpoolerFreeMB".ToLower()+" ") || token.Trim().StartsWith("Co_HDiskSpoolerFreeMB".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_HDiskSpoolerFreeMB = @co_HDiskSpoolerFreeMB";
					object testValue = token.Replace("Co_HDiskSpoolerFreeMB".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_HDiskSpoolerFreeMB", DbType.Int32, testValue);
				}
				else if (token.Trim().StartsWith("Co_DiscoveryDate".ToLower()+" ") || token.Trim().StartsWith("Co_DiscoveryDate".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DiscoveryDate = @co_DiscoveryDate";
					object testValue = token.Replace("Co_DiscoveryDate".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DiscoveryDate", DbType.DateTime, testValue);
				}
				else if (token.Trim().StartsWith("Co_BasicAttemptTime".ToLower()+" ") || token.Trim().StartsWith("Co_BasicAttemptTime".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_BasicAttemptTime = @co_BasicAttemptTime";
					object testValue = token.Replace("Co_BasicAttemptTime".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_BasicAttemptTime", DbType.DateTime, testValue);
				}
				else if (token.Trim().StartsWith("Co_BasicFetchTime".ToLower()+" ") || token.Trim().StartsWith("Co_BasicFetchTime".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_BasicFetchTime = @co_BasicFetchTime";
					object testValue = token.Replace("Co_BasicFetchTime".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_BasicFetchTime", DbType.DateTime, testValue);
				}
				else if (token.Trim().StartsWith("Co_DetailAttemptTime".ToLower()+" ") || token.Trim().StartsWith("Co_DetailAttemptTime".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DetailAttemptTime = @co_DetailAttemptTime";
					object testValue = token.Replace("Co_DetailAttemptTime".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DetailAttemptTime", DbType.DateTime, testValue);
				}
				else if (token.Trim().StartsWith("Co_DetailFetchTime".ToLower()+" ") || token.Trim().StartsWith("Co_DetailFetchTime".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_DetailFetchTime = @co_DetailFetchTime";
					object testValue = token.Replace("Co_DetailFetchTime".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_DetailFetchTime", DbType.DateTime, testValue);
				}
				else if (token.Trim().StartsWith("Co_CwwVersion".ToLower()+" ") || token.Trim().StartsWith("Co_CwwVersion".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_CwwVersion = @co_CwwVersion";
					object testValue = token.Replace("Co_CwwVersion".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_CwwVersion", DbType.AnsiString, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSTypeString".ToLower()+" ") || token.Trim().StartsWith("Co_OSTypeString".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSTypeString = @co_OSTypeString";
					object testValue = token.Replace("Co_OSTypeString".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSTypeString", DbType.String, testValue);
				}
				else if (token.Trim().StartsWith("Co_OSArchitectureType".ToLower()+" ") || token.Trim().StartsWith("Co_OSArchitectureType".ToLower()+"="))
				{
					commandWrapper.CommandText += "co_OSArchitectureType = @co_OSArchitectureType";
					object testValue = token.Replace("Co_OSArchitectureType".ToLower(), string.Empty).Trim().TrimStart(equalarray).Trim().Trim(quotedarray);
					database.AddInParameter(commandWrapper, "@co_OSArchitectureType", DbType.String, testValue);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + token);
				}
			}
			
			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
			else
			{
				reader = Utility.ExecuteReader(database, commandWrapper);
			}

DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
					if (reader.NextResult())
                    {
                        if (reader.Read())
                        {
                            count = reader.GetInt32(0);
                        }
                    }
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Finds rows in the 'DiscoveryComputers' table that match the specified criteria.
		/// </summary>
		/// <param name="parameters">A collection of key/value paired item defining the name of the parameter and its associated value.</param>
		/// <param name="orderBy">Not used by this provider.</param>
		/// <param name="start">Not used by this provider; all matching rows are returned.</param>
		/// <param name="pageLength">Not used by this provider; all matching rows are returned.</param>
		/// <param name="count">Returns the number of rows returned.</param>
		/// <remarks>Each parameter is applied as an equality filter; all filters are combined with AND.</remarks>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> Find (TransactionManager transactionManager, SqlFilterParameterCollection parameters,System.String orderBy, System.Int32 start, System.Int32 pageLength, out System.Int32 count)
		{
			Database database = new SqlCeDatabase(_connectionString);
		SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand(@"SELECT * FROM [DiscoveryComputers]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter param = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
					}
					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
				}
			}
			
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			IDataReader reader = null;

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
			else
			{
				reader = Utility.ExecuteReader(database, commandWrapper);
			}

DiscoveryComputersProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			return rows;
		}
		#endregion

		#region GetAll Methods

		/// <summary>
		/// 	Gets all rows from the DataSource.
		/// </summary>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the total rows in the resultset provided that the query returned using SELECT TOP. If your result returns all rows, then TableNameGetTotalItems should be used instead.</param>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase (_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			return rows;
		}
		#endregion

		#region Get By Foreign Key Functions		
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_DiscoveryComputers_Co_DiscoveryDomains_Co_DomNameCurrent key.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the total rows in the resultset provided that the query returned using SELECT TOP. If your result returns all rows, then TableNameGetTotalItems should be used instead.</param>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> GetByCo_DomNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.Int32 start, System.Int32 pageLength,out System.Int32 count)
		{
			Database database = new SqlCeDatabase (_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DomNameCurrent" , _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, co_DomNameCurrent);
			
			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
			else
			{
				reader = Utility.ExecuteReader(database, commandWrapper);
			}

DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_DiscoveryComputers_Co_DNCIDevTypes key.
		/// </summary>
		/// <param name="co_DevType"></param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the total rows in the resultset provided that the query returned using SELECT TOP. If your result returns all rows, then TableNameGetTotalItems should be used instead.</param>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> GetByCo_DevType(TransactionManager transactionManager, System.Int32 co_DevType, System.Int32 start, System.Int32 pageLength,out System.Int32 count)
		{
			Database database = new SqlCeDatabase (_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DevType" , _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, co_DevType);
			
			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
			else
			{
				reader = Utility.ExecuteReader(database, commandWrapper);
			}

DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			return rows;
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the FK_DiscoveryComputers_Co_DNCIOSTypes key.
		/// </summary>
		/// <param name="co_OSTypeID"></param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the total rows in the resultset provided that the query returned using SELECT TOP. If your result returns all rows, then TableNameGetTotalItems should be used instead.</param>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> GetByCo_OSTypeID(TransactionManager transactionManager, System.Int32 co_OSTypeID, System.Int32 start, System.Int32 pageLength,out System.Int32 count)
		{
			Database database = new SqlCeDatabase (_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_OSTypeID" , _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Co_OSTypeID", DbType.Int32, co_OSTypeID);
			
			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
			else
			{
				reader = Utility.ExecuteReader(database, commandWrapper);
			}

DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			return rows;
		}

		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the CTX_Computers index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the number of rows found.</param>
		/// <returns>Returns the matching DiscoveryComputers object, or null if none is found.</returns>
		public override DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength, out System.Int32 count)
		{
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
Database database = new SqlCeDatabase (_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveryComputers"))
			{
				
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "CTX_Computers";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{co_DomNameCurrent, co_CompNameCurrent},null);
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
						count = rows.Count;
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
					count = rows.Count;
					}
				}
				
			}
			
			if (rows.Count == 1)
			{
				return rows[0];
				
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new System.Data.DataException("Cannot find the unique instance of the class.");
			}
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the CTX_UNIQUE_COMPUID_Computers index.
		/// </summary>
		/// <param name="co_CompUID"></param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the number of rows found.</param>
		/// <returns>Returns the matching DiscoveryComputers object, or null if none is found.</returns>
		public override DiscoveryComputers GetByCo_CompUID(TransactionManager transactionManager, System.String co_CompUID, int start, int pageLength, out System.Int32 count)
		{
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
Database database = new SqlCeDatabase (_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveryComputers"))
			{
				
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "CTX_UNIQUE_COMPUID_Computers";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{co_CompUID},null);
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
						count = rows.Count;
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
					count = rows.Count;
					}
				}
				
			}
			
			if (rows.Count == 1)
			{
				return rows[0];
				
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new System.Data.DataException("Cannot find the unique instance of the class.");
			}
		}
		
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="co_CompRowID">Primary Key </param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Specify the number of records to return.</param>
		/// <param name="count">Returns the number of rows found.</param>
		/// <returns> DiscoveryComputers</returns>
		public override DiscoveryComputers GetByCo_CompRowID(TransactionManager transactionManager, System.Int32 co_CompRowID, int start, int pageLength, out System.Int32 count)
		{
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			Database database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveryComputers"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveryComputers";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{co_CompRowID},null);
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
						count = rows.Count;
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
					count = rows.Count;
					}
				}
			}

			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new System.Data.DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion

		
		
		#region Get Paged Methods
		
		/// <summary>
		/// Gets a page of 'DiscoveryComputers' table rows.
		/// </summary>
		/// <param name="whereClause">Specify the where clause to be executed in order to retrieve data in the database. This should NOT start with the WHERE keyword.</param>
		/// <param name="orderBy">Not used by this provider.</param>
		/// <param name="start">Specify the first ordinal of the result set that you want to be returned. For e.g., specify 0 to indicate the first row in the result set.</param>
		/// <param name="pageLength">Specify the range of records to be returned from the database.</param>
		/// <param name="count">Returns the number of rows returned.</param>
        /// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		public override TList<DiscoveryComputers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase (_connectionString);
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [DiscoveryComputers]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
						count = rows.Count;
					}
				}
				else
				{
                    using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
						count = rows.Count;
					}
				}
			}
			
			return rows;
		}
		#endregion
		#region BulkInsert
		/// <summary>
		/// Not supported by SQL Server Compact Edition; always throws.
		/// </summary>
		public override void BulkInsert (TransactionManager transactionManager, TList<DiscoveryComputers> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		#endregion

		#region DataSource Insert Methods
		/// <summary>
		/// 	Inserts a DiscoveryComputers object into the database.
		/// </summary>
		/// <remarks>Automatically updates the object with the generated identity (primary key)</remarks>
		public override bool Insert(TransactionManager transactionManager, DiscoveryComputers entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryComputers"))
			{
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DiscoveryComputers";
			
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				SqlCeUpdatableRecord record = rs.CreateRecord();
				record.SetValue(rs.GetOrdinal("co_CompUID"), entity.Co_CompUID);
				record.SetValue(rs.GetOrdinal("co_DomNameCurrent"), entity.Co_DomNameCurrent);
				record.SetValue(rs.GetOrdinal("co_DomNamePrevious"), entity.Co_DomNamePrevious);
				record.SetValue(rs.GetOrdinal("co_CompNameCurrent"), entity.Co_CompNameCurrent);
				record.SetValue(rs.GetOrdinal("co_CompNamePrevious"), entity.Co_CompNamePrevious);
				record.SetValue(rs.GetOrdinal("co_NameDNS"), entity.Co_NameDNS);
				record.SetValue(rs.GetOrdinal("co_NameActiveDirectory"), entity.Co_NameActiveDirectory);
				record.SetValue(rs.GetOrdinal("co_HasBeenImported"), entity.Co_HasBeenImported);
				record.SetValue(rs.GetOrdinal("co_BasicDataStatusCode"), entity.Co_BasicDataStatusCode);
				record.SetValue(rs.GetOrdinal("co_DetailDataStatusCode"), entity.Co_DetailDataStatusCode);
				record.SetValue(rs.GetOrdinal("co_InMasterBrowserList"), entity.Co_InMasterBrowserList);
				record.SetValue(rs.GetOrdinal("co_ICMPPingState"), entity.Co_ICMPPingState);
				record.SetValue(rs.GetOrdinal("co_BestIPAddress"), entity.Co_BestIPAddress);
				record.SetValue(rs.GetOrdinal("co_BestMACAddress"), entity.Co_BestMACAddress);
				record.SetValue(rs.GetOrdinal("co_OSTypeID"), entity.Co_OSTypeID);
				record.SetValue(rs.GetOrdinal("co_OSVersion"), entity.Co_OSVersion);
				record.SetValue(rs.GetOrdinal("co_OSBuildNumber"), entity.Co_OSBuildNumber);
				record.SetValue(rs.GetOrdinal("co_OSComment"), entity.Co_OSComment);
				record.SetValue(rs.GetOrdinal("co_OSManufacturer"), entity.Co_OSManufacturer);
				record.SetValue(rs.GetOrdinal("co_OSSerialNumber"), entity.Co_OSSerialNumber);
				record.SetValue(rs.GetOrdinal("co_OSServicePackLevel"), entity.Co_OSServicePackLevel);
				record.SetValue(rs.GetOrdinal("co_OSOwnerName"), entity.Co_OSOwnerName);
				record.SetValue(rs.GetOrdinal("co_OSTimeZone"), entity.Co_OSTimeZone);
				record.SetValue(rs.GetOrdinal("co_CPUNumberOfProcessors"), entity.Co_CPUNumberOfProcessors);
				record.SetValue(rs.GetOrdinal("co_CPUType"), entity.Co_CPUType);
				record.SetValue(rs.GetOrdinal("co_CPUSpeedMhz"), entity.Co_CPUSpeedMhz);
				record.SetValue(rs.GetOrdinal("co_CPULoadPercent"), entity.Co_CPULoadPercent);
				record.SetValue(rs.GetOrdinal("co_DevType"), entity.Co_DevType);
				record.SetValue(rs.GetOrdinal("co_DevSerialNumber"), entity.Co_DevSerialNumber);
				record.SetValue(rs.GetOrdinal("co_DevManufacturer"), entity.Co_DevManufacturer);
				record.SetValue(rs.GetOrdinal("co_DevModel"), entity.Co_DevModel);
				record.SetValue(rs.GetOrdinal("co_DevChassisTypeBitField"), entity.Co_DevChassisTypeBitField);
				record.SetValue(rs.GetOrdinal("co_DevBIOSVersion"), entity.Co_DevBIOSVersion);
				record.SetValue(rs.GetOrdinal("co_PhysMemTotalMB"), entity.Co_PhysMemTotalMB);
				record.SetValue(rs.GetOrdinal("co_PhysMemFreeMB"), entity.Co_PhysMemFreeMB);
				record.SetValue(rs.GetOrdinal("co_HDiskTotalMB"), entity.Co_HDiskTotalMB);
				record.SetValue(rs.GetOrdinal("co_HDiskFreeMB"), entity.Co_HDiskFreeMB);
				record.SetValue(rs.GetOrdinal("co_HDiskSpoolerFreeMB"), entity.Co_HDiskSpoolerFreeMB);
				record.SetValue(rs.GetOrdinal("co_DiscoveryDate"), entity.Co_DiscoveryDate);
				record.SetValue(rs.GetOrdinal("co_BasicAttemptTime"), entity.Co_BasicAttemptTime);
				record.SetValue(rs.GetOrdinal("co_BasicFetchTime"), entity.Co_BasicFetchTime);
				record.SetValue(rs.GetOrdinal("co_DetailAttemptTime"), entity.Co_DetailAttemptTime);
				record.SetValue(rs.GetOrdinal("co_DetailFetchTime"), entity.Co_DetailFetchTime);
				record.SetValue(rs.GetOrdinal("co_CwwVersion"), entity.Co_CwwVersion);
				record.SetValue(rs.GetOrdinal("co_OSTypeString"), entity.Co_OSTypeString);
				record.SetValue(rs.GetOrdinal("co_OSArchitectureType"), entity.Co_OSArchitectureType);
				rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
				
				entity.Co_CompRowID = (int)rs.GetValue(rs.GetOrdinal("co_CompRowID"));
				results++;
			}
			}

			
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region DataSource Update Methods

		/// <summary>
		/// 	Updates an entity in the database (<see cref="DiscoveryComputers"/>).
		/// </summary>
		/// <param name="entity">The entity to update</param>
		/// <returns>Returns true on a successful update.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryComputers entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryComputers"))
			{
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DiscoveryComputers";
			
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{entity.Co_CompRowID},null);
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.SetValue(rs.GetOrdinal("co_CompUID"), entity.Co_CompUID);
					rs.SetValue(rs.GetOrdinal("co_DomNameCurrent"), entity.Co_DomNameCurrent);
					rs.SetValue(rs.GetOrdinal("co_DomNamePrevious"), entity.Co_DomNamePrevious);
					rs.SetValue(rs.GetOrdinal("co_CompNameCurrent"), entity.Co_CompNameCurrent);
					rs.SetValue(rs.GetOrdinal("co_CompNamePrevious"), entity.Co_CompNamePrevious);
					rs.SetValue(rs.GetOrdinal("co_NameDNS"), entity.Co_NameDNS);
					rs.SetValue(rs.GetOrdinal("co_NameActiveDirectory"), entity.Co_NameActiveDirectory);
					rs.SetValue(rs.GetOrdinal("co_HasBeenImported"), entity.Co_HasBeenImported);
					rs.SetValue(rs.GetOrdinal("co_BasicDataStatusCode"), entity.Co_BasicDataStatusCode);
					rs.SetValue(rs.GetOrdinal("co_DetailDataStatusCode"), entity.Co_DetailDataStatusCode);
					rs.SetValue(rs.GetOrdinal("co_InMasterBrowserList"), entity.Co_InMasterBrowserList);
					rs.SetValue(rs.GetOrdinal("co_ICMPPingState"), entity.Co_ICMPPingState);
					rs.SetValue(rs.GetOrdinal("co_BestIPAddress"), entity.Co_BestIPAddress);
					rs.SetValue(rs.GetOrdinal("co_BestMACAddress"), entity.Co_BestMACAddress);
					rs.SetValue(rs.GetOrdinal("co_OSTypeID"), entity.Co_OSTypeID);
					rs.SetValue(rs.GetOrdinal("co_OSVersion"), entity.Co_OSVersion);
					rs.SetValue(rs.GetOrdinal("co_OSBuildNumber"), entity.Co_OSBuildNumber);
					rs.SetValue(rs.GetOrdinal("co_OSComment"), entity.Co_OSComment);
					rs.SetValue(rs.GetOrdinal("co_OSManufacturer"), entity.Co_OSManufacturer);
					rs.SetValue(rs.GetOrdinal("co_OSSerialNumber"), entity.Co_OSSerialNumber);
					rs.SetValue(rs.GetOrdinal("co_OSServicePackLevel"), entity.Co_OSServicePackLevel);
					rs.SetValue(rs.GetOrdinal("co_OSOwnerName"), entity.Co_OSOwnerName);
					rs.SetValue(rs.GetOrdinal("co_OSTimeZone"), entity.Co_OSTimeZone);
					rs.SetValue(rs.GetOrdinal("co_CPUNumberOfProcessors"), entity.Co_CPUNumberOfProcessors);
					rs.SetValue(rs.GetOrdinal("co_CPUType"), entity.Co_CPUType);
					rs.SetValue(rs.GetOrdinal("co_CPUSpeedMhz"), entity.Co_CPUSpeedMhz);
					rs.SetValue(rs.GetOrdinal("co_CPULoadPercent"), entity.Co_CPULoadPercent);
					rs.SetValue(rs.GetOrdinal("co_DevType"), entity.Co_DevType);
					rs.SetValue(rs.GetOrdinal("co_DevSerialNumber"), entity.Co_DevSerialNumber);
					rs.SetValue(rs.GetOrdinal("co_DevManufacturer"), entity.Co_DevManufacturer);
					rs.SetValue(rs.GetOrdinal("co_DevModel"), entity.Co_DevModel);
					rs.SetValue(rs.GetOrdinal("co_DevChassisTypeBitField"), entity.Co_DevChassisTypeBitField);
					rs.SetValue(rs.GetOrdinal("co_DevBIOSVersion"), entity.Co_DevBIOSVersion);
					rs.SetValue(rs.GetOrdinal("co_PhysMemTotalMB"), entity.Co_PhysMemTotalMB);
					rs.SetValue(rs.GetOrdinal("co_PhysMemFreeMB"), entity.Co_PhysMemFreeMB);
					rs.SetValue(rs.GetOrdinal("co_HDiskTotalMB"), entity.Co_HDiskTotalMB);
					rs.SetValue(rs.GetOrdinal("co_HDiskFreeMB"), entity.Co_HDiskFreeMB);
					rs.SetValue(rs.GetOrdinal("co_HDiskSpoolerFreeMB"), entity.Co_HDiskSpoolerFreeMB);
					rs.SetValue(rs.GetOrdinal("co_DiscoveryDate"), entity.Co_DiscoveryDate);
					rs.SetValue(rs.GetOrdinal("co_BasicAttemptTime"), entity.Co_BasicAttemptTime);
					rs.SetValue(rs.GetOrdinal("co_BasicFetchTime"), entity.Co_BasicFetchTime);
					rs.SetValue(rs.GetOrdinal("co_DetailAttemptTime"), entity.Co_DetailAttemptTime);
					rs.SetValue(rs.GetOrdinal("co_DetailFetchTime"), entity.Co_DetailFetchTime);
					rs.SetValue(rs.GetOrdinal("co_CwwVersion"), entity.Co_CwwVersion);
					rs.SetValue(rs.GetOrdinal("co_OSTypeString"), entity.Co_OSTypeString);
					rs.SetValue(rs.GetOrdinal("co_OSArchitectureType"), entity.Co_OSArchitectureType);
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
			return System.Convert.ToBoolean(results);
		}
		#endregion
	} // end class
} // end namespace
