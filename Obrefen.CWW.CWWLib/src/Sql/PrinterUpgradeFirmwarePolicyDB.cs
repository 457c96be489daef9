using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for PrinterUpgradeFirmwarePolicyDB.
	/// </summary>
	internal class PrinterUpgradeFirmwarePolicyDB : BaseDB, IPrinterUpgradeFirmwarePolicyDB
	{
		public PrinterUpgradeFirmwarePolicyDB( string Dsn ) : base( Dsn )
		{
		}

		/// <summary>
		/// The caller must dispose the returned reader to release its connection.
		/// </summary>
		public IDataReader GetById( int policyId )
		{
			SqlParameter p = new SqlParameter( "@pufp_id", policyId );

			return SqlHelper.ExecuteReader( this.Dsn, CommandType.StoredProcedure, "printerUpgradeFirmwarePolicy_GetById", p ); 
		}

		public IDataReader GetTaskByPolicyId( int policyId )
		{
			SqlParameter p = new SqlParameter( "@pufp_id", policyId );

			return SqlHelper.ExecuteReader( this.Dsn, CommandType.StoredProcedure, "printerUpgradeFirmwarePolicy_GetTaskByPolicyId", p ); 
		}

		/// <summary>
		/// Fill runs on the connection that is already open, so the adapter leaves it open and the
		/// finally block closes it.
		/// </summary>
		public DataTable GetPrinterCountbySubnets(int policyId)
		{
			DataTable dt = new DataTable();
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[printer_GetPrinterCountbySubnets]";
				cmd.CommandType = CommandType.StoredProcedure; 
				cmd.Parameters.Add("@policyId", SqlDbType.Int).Value = policyId;
				cmd.Connection.Open();
				SqlDataAdapter printerSyncAdapter = new SqlDataAdapter(cmd);
				printerSyncAdapter.Fill(dt);
				return dt;			
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}			
		}

		/// <summary>
		/// Records whether a printer is a hub for the policy. hubDeviceId is always sent as an int,
		/// so "no hub" has to be an agreed int value and cannot be NULL.
		/// </summary>
		public void SetHubandSpokes(int policyId, int printerId, bool isHubDevice, int hubDeviceId)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			cmd.CommandText = "[PrinterUpgradePolicyPrinters_SetHubAndSpokes]";
			cmd.CommandType = CommandType.StoredProcedure; 
			cmd.Parameters.Add("@policyId", SqlDbType.Int).Value = policyId;
			cmd.Parameters.Add("@printerId", SqlDbType.Int).Value = printerId;
			cmd.Parameters.Add("@isHubDevice", SqlDbType.Bit).Value = isHubDevice;
			cmd.Parameters.Add("@hubDeviceId", SqlDbType.Int).Value = hubDeviceId;
			cmd.Connection.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// printerIds is one string passed whole to the procedure, which does the splitting. The
		/// returned ids are the pupp_printerID values of the matching rows.
		/// </summary>
		public List<int> GetExistingHubs(int policyId, string printerIds)
		{
			List<int> spokes = new List<int>();
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[PrinterUpgradePolicyPrinters_GetExistingHubs]";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@policyId", SqlDbType.Int).Value = policyId;
				cmd.Parameters.Add("@printerIds", SqlDbType.VarChar).Value = printerIds;
				cmd.Connection.Open();
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						// ToString followed by Convert.ToInt32 throws FormatException on a DBNull
						// value, because DBNull becomes an empty string.
						spokes.Add(Convert.ToInt32(reader["pupp_printerID"].ToString()));
					}
				}
				return spokes;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(cmd.Connection.State == ConnectionState.Open)
				{
					cmd.Connection.Close();
				}
			}
			
		}

		/// <summary>
		/// Returns -1 when there are no rows. With several rows, the last row read wins.
		/// </summary>
		public long GetDeviceStatusByPrinterID(int printerId)
		{
			long value = -1;
			using (SqlConnection con = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand("printer_GetDeviceStatusByPrinterID", con);
				cmd.Parameters.AddWithValue("@p_printerID", printerId);
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				// CloseConnection closes the connection when the reader is disposed; the outer
				// using also disposes it.
				using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					while (reader.Read())
					{
						// GetInt64 needs a bigint column. An int column throws
						// InvalidCastException.
						value = reader.GetInt64(0);
					}
				}
				return value;
			}
		}

		/// <summary>
		/// bool.Parse accepts only "True" or "False". A null or DBNull result throws, so the
		/// procedure must return a bit.
		/// </summary>
		public bool GetUseDFDMethodByTask(int taskId)
		{
			bool useDFD = false;
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[printerUpgradeTasks_GetUseDFDMethodByTask]";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@pt_id", SqlDbType.Int).Value = taskId;
				cmd.Connection.Open();
				if(bool.Parse(cmd.ExecuteScalar().ToString()))
				{
					useDFD = true;
				}
				return useDFD;			
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Defaults to true, so a printer with no row counts as a hub. A DBNull result becomes an
		/// empty string, which makes bool.Parse throw.
		/// </summary>
		public bool GetIsSelectedDeviceHub(int printerID, int policyID)
		{
			bool selectedDeviceIsHub = true; 
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[printer_selectedDeviceIsHub]";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@printerID", SqlDbType.Int).Value = printerID;
				cmd.Parameters.Add("@policyID", SqlDbType.Int).Value = policyID;
				cmd.Connection.Open();
				object power = cmd.ExecuteScalar();
				if(power  != null)
				{
					selectedDeviceIsHub = bool.Parse(power.ToString());
				}
				return selectedDeviceIsHub;	
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Returns an empty string for no row. A DBNull value also becomes an empty string through
		/// ToString.
		/// </summary>
		public string GetHubDeviceInfo(int printerID, int policyID)
		{
			string hubDeviceInfo = string.Empty;
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[printer_GetHubDeviceInfo]";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@printerID", SqlDbType.Int).Value = printerID;
				cmd.Parameters.Add("@policyID", SqlDbType.Int).Value = policyID;
				cmd.Connection.Open();
				object power = cmd.ExecuteScalar();
				if(power  != null)
				{
					hubDeviceInfo = power.ToString();
				}
				return hubDeviceInfo;	
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(cmd.Connection.State != ConnectionState.Closed)
				{
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Reuses the GetById procedure but keeps only the scheduling fields. If there are no rows,
		/// a default FirmwarePolicy comes back.
		/// </summary>
		public FirmwarePolicy GetAdvancedSchedulingSettings(int policyId)
		{
			FirmwarePolicy upgradePolicy = new FirmwarePolicy();
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[printerUpgradeFirmwarePolicy_GetById]";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = policyId;
				cmd.Connection.Open(); 
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						upgradePolicy.FirmwarePolicyID = Convert.ToInt32(reader["pufp_id"].ToString());
						upgradePolicy.AdvancedScheduling = Convert.ToBoolean(reader["pufp_advancedScheduling"].ToString());
						// Nullable integer columns: a DBNull value becomes an empty string and
						// leaves the property at its default.
						if(!string.IsNullOrEmpty(reader["pufp_randomizeDownloadCheckIn"].ToString()))
						{
							upgradePolicy.RandomizeDownloadCheckInUnits = Convert.ToInt32(reader["pufp_randomizeDownloadCheckIn"].ToString());
						}
						if (!string.IsNullOrEmpty(reader["pufp_installFrequency"].ToString()))
						{
							upgradePolicy.InstallCheckFrequency = Convert.ToInt32(reader["pufp_installFrequency"].ToString());
						}
						if (!string.IsNullOrEmpty(reader["pufp_installFrequencyInterval"].ToString()))
						{
							upgradePolicy.InstallFrequencyInterval = Convert.ToInt32(reader["pufp_installFrequencyInterval"].ToString()); 
						}
						// Convert.ToBoolean on an empty string throws, so pufp_repeatInstall and
						// pufp_advancedScheduling must be non-null.
						upgradePolicy.RepeatInstall = Convert.ToBoolean(reader["pufp_repeatInstall"].ToString());
						// A null install time maps to DateTime's default, 0001-01-01.
						upgradePolicy.InstallTime = ((Convert.ToString(reader["pufp_installTime"]) == "") ? (new DateTime()) : Convert.ToDateTime(reader["pufp_installTime"].ToString()));
					} 

				}
				return upgradePolicy;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd.Connection.State == ConnectionState.Open)
				{
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// The caller must dispose the returned reader.
		/// </summary>
		public IDataReader GetAuditNotificateionByPolicyID( int policyId )
		{
			SqlParameter p = new SqlParameter( "@puan_pufpID", policyId );

			return SqlHelper.ExecuteReader( this.Dsn, CommandType.StoredProcedure, "PrinterUpgradeAuditNotification_GetByPolicyID", p ); 
		}

		/// <summary>
		/// Returns an empty list when the policy has no printers.
		/// </summary>
		public List<int> GetPolicyPrintersByID(int policyId)
		{
			List<int> policyPrinters = new List<int>();
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			try
			{
				cmd.CommandText = "[PrinterUpgradePolicyPrinters_GetByPolicyId]";
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@pupp_pufpID", SqlDbType.Int).Value = policyId;				
				cmd.Connection.Open();
				using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					while (reader.Read())
					{
						policyPrinters.Add(Convert.ToInt32(reader["pupp_printerID"].ToString()));
					}
				}
				return policyPrinters;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
			}
		}

		public void DeletePolicyPrintersByID(int policyId)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);
			cmd.CommandText = "[printerUpgradePolicyPrinters_DeleteByPolicyId]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@pupp_pufpID", SqlDbType.Int).Value = policyId;
			cmd.Connection.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
			}
		}

		/// <summary>
		/// Adds one printer to a policy. The procedure decides how duplicate pairs are handled.
		/// </summary>
		public void SavePolicyPrinter(int policyId, int printerId)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = new SqlConnection(this.Dsn);			
			cmd.CommandText = "[PrinterUpgradePolicyPrinters_Insert]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@pupp_pufpID", SqlDbType.Int).Value = policyId;
			cmd.Parameters.Add("@pupp_printerID", SqlDbType.Int).Value = printerId;			
			cmd.Connection.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
			}
		}
	}
}
