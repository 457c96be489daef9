using System;
using System.Data;
using System.Data.SqlClient;

// -------------------------------------------------------------------------
// class DomainsDB
// -------------------------------------------------------------------------

/// <summary>
/// DB Access Layer
/// </summary>
namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Each public method opens its own connection, runs one stored procedure and releases the
	/// connection, so no call depends on state left by another.
	/// </summary>
	internal class DomainsDB: BaseDB, IDomainsDB
	{
		//Domains_DeleteDomainsRecordSmart return codes
		public const int COMPUTER_DOMAIN_NOT_DETERMINED = -1;

		/// <summary>
		/// Marked Obsolete so that callers of this constructor get a compiler warning; the Dsn
		/// constructor is the one to use.
		/// </summary>
		[Obsolete("Don't use DomainsDB(); use DomainsDB( string Dsn ) instead")]
		public DomainsDB() 
			: base()
			{
		}
		

		public DomainsDB( string Dsn ) : base( Dsn )
		{
		}

		public int deleteDomainSmart( int i32DomainsID, int enumMode )
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_DeleteDomainsRecordSmart", conn ) )
				{
					cmd.Parameters.Add( "@iRecordID", i32DomainsID );
					cmd.Parameters.Add( "@iMode", enumMode );
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@iReturnValue";
					outParm.SqlDbType = SqlDbType.Int;
					outParm.Size = 4;
					outParm.Value = 0;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					// A NULL output comes back as DBNull, whose ToString() is "", so this length
					// test also covers NULL and falls through to the -1 default instead of letting
					// int.Parse throw.
					if( outParm.Value != null && outParm.Value.ToString().Length > 0 )
					{
						return int.Parse( outParm.Value.ToString() );
					}
				}
			}

			return COMPUTER_DOMAIN_NOT_DETERMINED;
		}

		/// <summary>
		/// Returns 0 when the procedure gives no settings value, so 0 also stands for a record that
		/// was not found.
		/// </summary>
		public int getADPollingSettingsByID( int iRecordID )
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetADPollingSettingsByID", conn ) )
				{
					cmd.Parameters.Add( "@iRecordID", iRecordID );
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@iADPollingSettings";
					outParm.SqlDbType = SqlDbType.Int;
					outParm.Size = 4;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					// DBNull turns into "", so a NULL output falls through to the 0 default rather
					// than reaching int.Parse.
					if( outParm.Value != null && outParm.Value.ToString().Length > 0 )
					{
						return int.Parse( outParm.Value.ToString() );
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Returns -1 when no record matches the name; callers must check for -1 before treating
		/// the result as an ID.
		/// </summary>
		public int getRecordIDByName( string strWindowsName )
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetRecordIDByName", conn ) )
				{
					cmd.Parameters.Add( "@WindowsName", strWindowsName );
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@recID";
					outParm.SqlDbType = SqlDbType.Int;
					outParm.Size = 4;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					if( outParm.Value != null && outParm.Value.ToString().Length > 0 )
					{
						return int.Parse( outParm.Value.ToString() );
					}
				}
			}
			
			return -1;
		}

		public int addDomainForServer(string strWindowsName, string strFQDN)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_AddDomainForServer", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@WindowsName", strWindowsName);
					cmd.Parameters.Add("@FQDN", strFQDN);
			
					SqlParameter newId = new SqlParameter();
					newId.Direction = ParameterDirection.Output;
					newId.ParameterName = "@newID";
					newId.SqlDbType = SqlDbType.Int;
					newId.Value = 0;
					cmd.Parameters.Add( newId );
		
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					return Convert.ToInt32(newId.Value);
				}
			}
		}

		/// <summary>
		/// The connection is deliberately not in a using block because it must outlive this method.
		/// CommandBehavior.CloseConnection closes it when the reader closes, so the caller must
		/// dispose the returned reader or the pooled connection leaks.
		/// </summary>
		public IDataReader getAllDirectories()
		{   
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_GetAllDirectories", conn );
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getAllManaged()
		{   
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_GetAllManaged", conn );
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Always returns true; a database failure surfaces as a SqlException, not as false.
		/// </summary>
		public bool updateOwner(int intRecordID, string strOwnerName, string strOwnerEmail, string strOwnerLocation, string strOwnerPhone, string strOwnerComment, string strOwnerURL)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{ 
				using( SqlCommand cmd = new SqlCommand( "Domains_UpdateOwner", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@recordID", intRecordID);
					cmd.Parameters.Add("@ownerName", strOwnerName);
					cmd.Parameters.Add("@ownerEmail", strOwnerEmail);
					cmd.Parameters.Add("@ownerLocation", strOwnerLocation);
					cmd.Parameters.Add("@ownerPhone", strOwnerPhone);
					cmd.Parameters.Add("@ownerComment", strOwnerComment);
					cmd.Parameters.Add("@ownerURL", strOwnerURL);
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
			return true;
		}

		public void updatePollingInfo(int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_UpdateADPollingInformationByID", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add( "@iRecordID", i32RecordID );
					cmd.Parameters.Add( "@iStatisticsSelection", i32StatisticsSel );
					cmd.Parameters.Add( "@iStatisticsSettings", i32StatisticsSettings );
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		public void updateAssetMgrExportInfo( int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent )
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_UpdateAssetMgrExportByID", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add( "@iRecordID", i32RecordID );
					cmd.Parameters.Add( "@iAssetMgrExportSched", i32AssetMgrExportSched );
					cmd.Parameters.Add( "@iAssetMgrExportEvent", i32AssetMgrExportEvent );
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// The caller owns the returned reader; disposing it also closes the connection.
		/// </summary>
		public IDataReader getDirectoryByDirectoryID(int directoryID)
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_GetDirectoryByDirectoryID", conn );
			cmd.Parameters.Add("@directoryID", directoryID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Returns 0 when the procedure yields no rows. Only the first row's do_DomainsID column is
		/// read.
		/// </summary>
		public int getFirstDirectoryIDByOrderedDirectoryName()
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{  
				SqlCommand cmd = new SqlCommand( "Domains_GetFirstDirectoryByOrderedDirectoryName", conn );
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
		
				int RetVal = 0;
				// CloseConnection closes the connection when the reader is disposed; the outer
				// using then disposes an already closed connection, which is harmless.
				using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					if (reader != null)
						if (reader.Read())
							RetVal = reader.GetInt32(reader.GetOrdinal("do_DomainsID"));
				}
				return RetVal;
    
			}
		}

		public int getADCountXAMEventDrivenExportByPrinterID(int intPrinterID)
		{

			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetADCountXAMEventDrivenExportByPrinterID", conn ) )
				{
					cmd.Parameters.Add("@iPrinterID", intPrinterID);			
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@iRowCount";
					outParm.SqlDbType = SqlDbType.Int;	
					outParm.Value = 0;
					cmd.Parameters.Add( outParm );			

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();

					// NULL has to be caught here first, because unboxing DBNull with (int) would
					// throw InvalidCastException.
					if (Convert.IsDBNull(outParm.Value))
					{
						return -1;
					}
					return (int)outParm.Value;
				}
			}
		}

		public int addDirectory(string strWindowsName, string strFQDN)
		{  

			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_AddDirectory", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@WindowsName", strWindowsName);
					cmd.Parameters.Add("@FQDN", strFQDN);
		
					SqlParameter newId = new SqlParameter();
					newId.Direction = ParameterDirection.Output;
					newId.ParameterName = "@newID";
					newId.SqlDbType = SqlDbType.Int;
					newId.Value = 0;
					cmd.Parameters.Add( newId );
		
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					return Convert.ToInt32(newId.Value);
				}
			}
		}

		public int addManagedDomain(string strWindowsName, string strFQDN, bool blDomainIsAD)
		{  
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_AddManagedDomain", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@WindowsName", strWindowsName);
					cmd.Parameters.Add("@FQDN", strFQDN);
					// The flag is sent as 1 or 0, not as a .NET bool.
					cmd.Parameters.Add("@bDomainIsAD", (blDomainIsAD ? 1: 0));
		
					SqlParameter newId = new SqlParameter();
					newId.Direction = ParameterDirection.Output;
					newId.ParameterName = "@newID";
					newId.SqlDbType = SqlDbType.Int;
					newId.Value = 0;
					cmd.Parameters.Add( newId );
		
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					return Convert.ToInt32(newId.Value);
				}
			}
		}

		/// <summary>
		/// The AD flag is sent as 1 or 0.
		/// </summary>
		public void updateToManagedDomainStatus(int i32RecordID, string strFQDN, bool blDomainIsAD)
		{  
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_updateToManagedDomainStatus", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@iRecordID", i32RecordID);
					cmd.Parameters.Add("@nvcFQDN", strFQDN);
					cmd.Parameters.Add("@bDomainIsAD", (blDomainIsAD ? 1: 0));
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		public void updateToManagedADStatus(int i32RecordID, string strFQDN)
		{  
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_updateToManagedADStatus", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@iRecordID", i32RecordID);
					cmd.Parameters.Add("@nvcFQDN", strFQDN);
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Returns "" both for a NULL name and for an empty one. Size 255 is required for an
		/// NVarChar output and caps the returned name at 255 characters.
		/// </summary>
		public string getDomainNameByID(int iRecordID)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetDomainNameByID", conn ) )
				{
					cmd.Parameters.Add( "@iRecordID", iRecordID );

					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@nvcDomainName";
					outParm.SqlDbType = SqlDbType.NVarChar;
					outParm.Size = 255;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					if( outParm.Value != null && outParm.Value.ToString().Length > 0 )
					{
						return outParm.Value.ToString();
					}
				}
			}

			return "";
		}
		/// <summary>
		/// Returns 1 for managed, 0 for not managed, and -1 when the procedure leaves the bit NULL.
		/// For example, a true output goes through Convert.ToInt32 and comes back as 1.
		/// </summary>
		public int GetRecordManagedDomainStatus(int i32RecordID)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetRecordManagedDomainStatus", conn ) )
				{
					cmd.Parameters.Add( "@iRecordID", i32RecordID );

					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@bManagedDomain";
					outParm.SqlDbType = SqlDbType.Bit;
					outParm.Value = false;					
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					if (Convert.IsDBNull(outParm.Value))
					{
						return -1;
					}
					else
					{
						return Convert.ToInt32(outParm.Value);
					}
				}
			}
		}

		/// <summary>
		/// Returns 0 when no managed directory has this name. This default differs from
		/// getRecordIDByName, which uses -1.
		/// </summary>
		public int getManagedDirectoryIDByName(string directoryName)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetManagedDirectoryIDbyDirectoryName", conn ) )
				{
					cmd.Parameters.Add( "@WindowsName", directoryName );

					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@directoryID";
					outParm.SqlDbType = SqlDbType.Int;
					outParm.Size = 4;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					// A DBNull output gives "", so it falls to the 0 default.
					if( outParm.Value != null && outParm.Value.ToString().Length > 0 )
					{
						return int.Parse( outParm.Value.ToString() );
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// The caller owns and must dispose the reader, which also closes the connection.
		/// </summary>
		public IDataReader getAllUseSystemDefaultManagedDirectories()
		{   
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_GetAllUseSystemDefaultManagedDirectories", conn );
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Calls a Computers_ procedure, not a Domains_ one. A NULL output gives "" because
		/// DBNull.ToString() returns an empty string. Names longer than 255 characters are cut at
		/// 255.
		/// </summary>
		public string getManagedDomainNameByID(int intID)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Computers_GetManagedDomainNameByID", conn ) )
				{
					cmd.Parameters.Add("@recordID", intID);

					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@WindowsName";
					outParm.SqlDbType = SqlDbType.VarChar;
					outParm.Size = 255;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					return outParm.Value.ToString();
				}
			}
		}

		/// <summary>
		/// this sql stored procedure has minimal optimization needs
		/// that will not impact the results
		/// Retrieve a row from the domains table given the domain ID.
		/// </summary>
		/// <param name="domainID"></param>
		/// <returns></returns>
		public IDataReader getDomainByID(int domainID) 	
		{
			// The caller must dispose the returned reader; CloseConnection then releases the
			// connection.
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_Get", conn );
			cmd.Parameters.Add("@do_DomainsID", domainID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}	

		/// <summary>
		/// this sql stored procedure has been optimized
		/// Retrieve the list of all domains and directories 
		/// within the Obrefen network.
		/// </summary>
		/// <returns></returns>
		public IDataReader getAll()
		{   
			// The reader holds the connection open until the caller disposes it.
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_GetAll", conn );
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// this sql stored procedure has been optimized
		/// Used to display the managed domains that have been adfined by the user.
		/// </summary>
		/// <returns></returns>
		public IDataReader getAllManagedDomains()
		{   
			// The rows come back in the order the procedure sets, by name as its name says.
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "Domains_GetAllDomainsOrderedByName", conn );
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// This uses a longer 120-second timeout than the 90 seconds used elsewhere. The caller
		/// must dispose the reader to free the connection.
		/// </summary>
		public IDataReader getAssetMgrPrintersToExport()
		{   
			SqlConnection conn = new SqlConnection( Dsn );			
			SqlCommand cmd = new SqlCommand( "Domains_GetAssetMgrPrintersToExport", conn );
			cmd.CommandTimeout = 120;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Returns -1 when the count output is NULL, so -1 means no value rather than zero rows.
		/// </summary>
		public int getADCount()
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetADCount", conn ) )
				{
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@count";
					outParm.SqlDbType = SqlDbType.Int;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					if (outParm.Value is DBNull)
					{
						return(-1);
					}
					else
					{
						return Convert.ToInt32(outParm.Value);
					}
				}
			}
		}
        
		/// <summary>
		/// Returns -1 for a NULL count, the same as getADCount.
		/// </summary>
		public int getManagedDomainsCount()
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "Domains_GetManagedDomainsCount", conn ) )
				{
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@count";
					outParm.SqlDbType = SqlDbType.Int;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					if (outParm.Value is DBNull)
					{
						return(-1);
					}
					else
					{
						return Convert.ToInt32(outParm.Value);
					}
				}
			}
		}
		/// <summary>
		/// This sql stored procedure deletes all rows from the active directory enum table
		/// for a given directory.
		/// </summary>
		/// <date>
		/// 05/31/2002
		/// </date>
		/// <param name="intDirectoryID">int</param>
		public void ADEDeleteByDirectoryID(int intDirectoryID)
		{
			// Removes the enum rows for only the one directory ID given; other directories are
			// untouched.
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "activeDirectoryEnum_DeleteByDirectoryID", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@intDirectoryID", intDirectoryID);
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// This sql stored procedure inserts a row into the active directory enum table
		/// for a given directory.
		/// </summary>
		/// <date>
		/// 05/31/2002
		/// </date>
	    /// <param name="intDirectoryID">int</param>
		/// <param name="strComputerName">string</param>
		/// <param name="strQueueName">string</param>
		public void ADEInsert(int intDirectoryID, string strComputerName, string strQueueName)
		{
			// Adds one computer/queue pair per call, each on its own connection, so a scan of N
			// queues makes N round trips.
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{ 
				using( SqlCommand cmd = new SqlCommand( "activeDirectoryEnum_Insert", conn ) )
				{
					// Add Parameters to SPROC
					cmd.Parameters.Add("@intDirectoryID", intDirectoryID);
					cmd.Parameters.Add("@nvcComputerName", strComputerName);
					cmd.Parameters.Add("@nvcQueueName", strQueueName);
		    
					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Uses a 120-second timeout. The caller owns the reader, and disposing it closes the
		/// connection.
		/// </summary>
		public IDataReader ADEGetDeadEntries(int intDirectoryID, int queueNoLongerExistsFlag)
		{
			SqlConnection conn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "activeDirectoryEnum_GetDeadEntries", conn );
			cmd.Parameters.Add("@intDirectoryID", intDirectoryID);            
			cmd.Parameters.Add("@queueNoLongerExistsFlag", queueNoLongerExistsFlag);            
			cmd.CommandTimeout = 120;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Unlike the other counts, a NULL count here returns 0 rather than -1.
		/// </summary>
		public int ADEGetDeadEntriesCount(int intDirectoryID, int queueNoLongerExistsFlag)
		{
			using( SqlConnection conn = new SqlConnection( Dsn ) )
			{
				using( SqlCommand cmd = new SqlCommand( "activeDirectoryEnum_GetDeadEntriesCount", conn ) )
				{
					cmd.Parameters.Add("@intDirectoryID", intDirectoryID);            
					cmd.Parameters.Add("@queueNoLongerExistsFlag", queueNoLongerExistsFlag);            
					SqlParameter outParm = new SqlParameter();
					outParm.Direction = ParameterDirection.Output;
					outParm.ParameterName = "@count";
					outParm.SqlDbType = SqlDbType.Int;
					cmd.Parameters.Add( outParm );

					cmd.CommandTimeout = 90;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
					if (outParm.Value is DBNull)
					{
						return(0);
					}
					else
					{
						return Convert.ToInt32(outParm.Value);
					}
				}
			}
		}
	} // end of class
} // end of namespace
