using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for configsets, their scan-service settings and summaries; every call goes
	/// through a stored procedure with a 30 second timeout where one is set.
	/// </summary>
	internal class ConfigSetDB : BaseDB , IConfigSetDB
	{
		/// <summary>
		/// Initializes a new instance of the ConfigSetDB class
		/// </summary>
		/// <param name="Dsn">Connection String to use when interacting with the database</param>
		public ConfigSetDB(string Dsn) : base(Dsn) {}

		/// <summary>
		/// Gets the details of the specified configset
		/// </summary>
		/// <param name="cs_ConfigSetID">ID of the configset</param>
		/// <returns>DataReader containing configset objects</returns>
		public IDataReader Get(int cs_ConfigSetID)
		{
			SqlParameter parameter = new SqlParameter("@cs_configSetID", cs_ConfigSetID);
			// The reader is handed back open, so the caller must dispose it to release the
			// connection.
			return SqlHelper.ExecuteReader(Dsn, "configSet_Get", parameter);
		}

		public bool Exists(int cs_type, string cs_name)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand sqlCommand = new SqlCommand("configSet_Exists", conn)
			{
				Parameters =
				{
					{"@cs_type",cs_type}, 
					{"@cs_name",cs_name}
				}
			};
			
			// The procedure reports its answer through this bit output parameter rather than a
			// result set; the false default is only what is sent in.
			SqlParameter OutParam = new SqlParameter();
			OutParam.Direction = ParameterDirection.Output;
			OutParam.ParameterName = "@retval";
			OutParam.SqlDbType = SqlDbType.Bit;
			OutParam.Value = false;
			sqlCommand.Parameters.Add(OutParam);
			sqlCommand.CommandTimeout = 30;
			sqlCommand.CommandType = CommandType.StoredProcedure;
			// If ExecuteNonQuery throws, the close below is skipped and the connection stays open
			// until it is collected.
			sqlCommand.Connection.Open();
			sqlCommand.ExecuteNonQuery();
			sqlCommand.Connection.Close();

			// Cast is valid only while the procedure assigns @retval; a NULL output would come
			// back as DBNull and fail this cast.
			return (bool)OutParam.Value;
		}

		/// <summary>
		/// True when another configset with this type and name exists, the given ID excluded, so a
		/// rename can be checked without matching itself.
		/// </summary>
		public bool ExistsButNotConfigSetID(int cs_type, string cs_name, int cs_configSetID)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand sqlCommand = new SqlCommand("configSet_ExistsButNotConfigSetID", conn)
			{
				Parameters =
				{
					{"@cs_type",cs_type}, 
					{"@cs_name",cs_name},
					{"@cs_configSetID",cs_configSetID}
				}
			};
			
			SqlParameter OutParam = new SqlParameter();
			OutParam.Direction = ParameterDirection.Output;
			OutParam.ParameterName = "@retval";
			OutParam.SqlDbType = SqlDbType.Bit;
			OutParam.Value = false;
			sqlCommand.Parameters.Add(OutParam);
			sqlCommand.CommandTimeout = 30;
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Connection.Open();
			sqlCommand.ExecuteNonQuery();
			sqlCommand.Connection.Close();

			return (bool)OutParam.Value;
		}

		/// <summary>
		/// Inserts a new configset into the database
		/// </summary>
		/// <param name="cs_type">Type of the configset</param>
		/// <param name="cs_name">Name of the configset</param>
		/// <param name="cs_ownerName">Owner's name</param>
		/// <param name="cs_ownerURL">Owner's URL</param>
		/// <param name="cs_ownerEmail">Owner's email</param>
		/// <param name="cs_ownerLocation">Owner's office location</param>
		/// <param name="cs_ownerPhone">Owner's phone</param>
		/// <param name="cs_comment">Comments</param>
		/// <returns>ID of the new configset</returns>
		public int Insert(int cs_type, 
			string cs_name,
			string cs_ownerName,
			string cs_ownerURL,
			string cs_ownerEmail,
			string cs_ownerLocation,
			string cs_ownerPhone,
			string cs_comment)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand sqlCommand = new SqlCommand("configSet_Insert", conn)
			{
				Parameters =
				{
					{"@cs_type",cs_type}, 
					{"@cs_name",(SqlString)cs_name},
					{"@cs_ownerName",(SqlString)cs_ownerName},
					{"@cs_ownerURL",(SqlString)cs_ownerURL},
					{"@cs_ownerEmail", (SqlString)cs_ownerEmail},
					{"@cs_ownerLocation",(SqlString)cs_ownerLocation},
					{"@cs_ownerPhone",(SqlString)cs_ownerPhone},
					{"@cs_comment",(SqlString)cs_comment}
				}
			};
			
			SqlParameter OutParam = new SqlParameter();
			OutParam.Direction = ParameterDirection.Output;
			// The new ID comes back through this output parameter, which is declared after the
			// inputs.
			OutParam.ParameterName = "@cs_configSetID";
			OutParam.SqlDbType = SqlDbType.Int;
			OutParam.Value = 0;
			sqlCommand.Parameters.Add(OutParam);
			sqlCommand.CommandTimeout = 30;
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.Connection.Open();
			sqlCommand.ExecuteNonQuery();
			sqlCommand.Connection.Close();

			// Convert.ToInt32 turns a DBNull output into an exception rather than 0.
			return Convert.ToInt32(OutParam.Value);
		}

		/// <summary>
		/// Updates an existing configset
		/// </summary>
		public void Update(int cs_ConfigSetID, 
			string cs_name,
			string cs_ownerName,
			string cs_ownerURL,
			string cs_ownerEmail,
			string cs_ownerLocation,
			string cs_ownerPhone,
			string cs_comment)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("configSet_Update", conn)
			{
				Parameters =
				{
					{"@cs_ConfigSetID", cs_ConfigSetID},
					{"@cs_name", (SqlString)cs_name},
					{"@cs_ownerName", (SqlString)cs_ownerName},
					{"@cs_ownerURL", (SqlString)cs_ownerURL},
					{"@cs_ownerEmail", (SqlString)cs_ownerEmail},
					{"@cs_ownerLocation", (SqlString)cs_ownerLocation},
					{"@cs_ownerPhone", (SqlString)cs_ownerPhone},
					{"@cs_comment", (SqlString)cs_comment}
				},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			
			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
		}

		public void Delete(int cs_ConfigSetID)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("configSet_Delete", conn)
			{				
				Parameters ={{"@cs_ConfigSetID", cs_ConfigSetID}},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			
			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
		}

		/// <summary>
		/// Whether anything is deleted is decided by the procedure; no result is reported back.
		/// </summary>
		public void DeleteIfNotActive(int cs_ConfigSetID)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("configSet_DeleteIfNotActive", conn)
			{				
				Parameters ={{"@cs_ConfigSetID", cs_ConfigSetID}},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			
			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
		}

		/// <summary>
		/// Takes no arguments and acts on every set the procedure treats as incomplete.
		/// </summary>
		public void DeleteIncompleteSets()
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("configSet_DeleteIncompleteSets", conn)
			{				
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			
			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			cmd.Connection.Close();
		}

		/// <summary>
		/// Returns null when the procedure yields no rows; with several rows the last one wins.
		/// </summary>
		public CWW.CWWLib.ConfigSetDB.ScanServiceSettings GetScanServiceSettings(int ConfigSetID)
		{
			CWW.CWWLib.ConfigSetDB.ScanServiceSettings Settings = null;
			
			using(IDataReader returnValue = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "configSet_GetScanServiceSettings", new SqlParameter("@ConfigSetID", ConfigSetID)))
			{
				while(returnValue.Read())
				{
					// A fresh object per row, so no values carry over from an earlier row.
					Settings = new CWW.CWWLib.ConfigSetDB.ScanServiceSettings();

					// The ID is taken from the argument, not read from the row.
					Settings.ConfigSetID = ConfigSetID;
					Settings.ScanToEmail = returnValue.GetBoolean(returnValue.GetOrdinal("ScanToEmail"));
					Settings.ScanToFax = returnValue.GetBoolean(returnValue.GetOrdinal("ScanToFax"));
					Settings.ScanToFile = returnValue.GetBoolean(returnValue.GetOrdinal("ScanToFile"));
					Settings.ScanToInternet = returnValue.GetBoolean(returnValue.GetOrdinal("ScanToInternet"));
					Settings.ScanToInternetReceive = returnValue.GetBoolean(returnValue.GetOrdinal("ScanToInternetReceive"));
				}
			}
			return Settings;
		}

		public void SaveScanServiceSettings(CWW.CWWLib.ConfigSetDB.ScanServiceSettings Settings)
		{
			SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "configSet_SaveScanServiceSettings", 
				new SqlParameter ("@ConfigSetID", Settings.ConfigSetID),
				new SqlParameter ("@ScanToEmail", Settings.ScanToEmail),
				new SqlParameter ("@ScanToFax", Settings.ScanToFax),
				new SqlParameter ("@ScanToFile", Settings.ScanToFile),
				new SqlParameter ("@ScanToInternet", Settings.ScanToInternet),
				new SqlParameter ("@scanToInternetReceive", Settings.ScanToInternetReceive));
		}
		
		public  DataTable GetConfigSetSummary(string summaryConfigset, string LangID)
		{
			
			SqlCommand cmd = new SqlCommand
			{
				Connection = new SqlConnection (Dsn),
				CommandText = "[GetConfigSetSUmmary]",
				CommandType = CommandType.StoredProcedure
			};

			// The summary travels as an XML parameter, so the string must be well-formed XML or
			// the call fails on the server.
			cmd.Parameters.Add("@xml", SqlDbType.Xml).Value = summaryConfigset;
			cmd.Parameters.Add("@LangID", SqlDbType.VarChar).Value = LangID;

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			DataTable returnValue = new DataTable();
			SqlDataAdapter da = new SqlDataAdapter(cmd);
			// Fill opens and closes the connection itself when it finds it closed, so the Close
			// below has nothing left to do in the normal case.
			da.Fill(returnValue);
			cmd.Connection.Close();
			return returnValue;
		}

	}
}
