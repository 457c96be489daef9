using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// FeatureInstallationKeysDB class.
	/// </summary>
	internal class FeatureInstallationKeysDB : BaseDB, IFeatureInstallationKeysDB
	{
		public FeatureInstallationKeysDB(string Dsn) : base(Dsn) { }

		/// <summary>
		/// Check if specific device has installation keys already saved in XDM.
		/// </summary>
		/// <param name="printerId"></param>
		/// <returns></returns>
		public int IsFIKExistinXDM(int printerId)
		{
			// Zero is returned when the procedure yields no rows.
			int retVal = 0;

			using (SqlConnection connection = new SqlConnection(Dsn))
			{
				SqlCommand command = new SqlCommand("FeatureInstallationKeys_GetByPrinterId", connection);
				command.Parameters.AddWithValue("@printerID", printerId);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 90;
				command.Connection.Open();
				// This is the same procedure GetFeatureInstallationKeys uses, and column 0 is read
				// as Int32, so that column must be a non-null int.
				using (IDataReader dr = command.ExecuteReader())
				{
					while (dr.Read())
					{
						// Every row overwrites the value, so the result is column 0 of the last
						// row, not a count.
						retVal = dr.GetInt32(0);
					}
				}
				command.Connection.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Method to save feature installation key record.
		/// </summary>
		/// <param name="strFIK"></param>
		/// <param name="strResponseResult"></param>
		/// <param name="strSerialNumber"></param>
		/// <param name="intPrinterId"></param>
		public void SaveFeatureInstallationKeys(string strFIK, string strResponseResult, string strSerialNumber, int intPrinterId)
		{
			using (SqlConnection connection = new SqlConnection(Dsn))
			{
				SqlCommand command = new SqlCommand("FeatureInstallationKeys_Insert");
				command.Parameters.AddWithValue("@fik_FIK", strFIK);
				command.Parameters.AddWithValue("@fik_responseResult", strResponseResult);
				command.Parameters.AddWithValue("@fik_deviceSerialNumber", strSerialNumber);
				command.Parameters.AddWithValue("@fik_printerID", intPrinterId);
				// The creation date is the local server time at the moment of saving.
				command.Parameters.AddWithValue("@fik_creationDate", System.DateTime.Now);
				command.CommandTimeout = 90;
				command.CommandType = CommandType.StoredProcedure;
				command.Connection = connection;
				
				command.Connection.Open();

				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					if (command.Connection.State != ConnectionState.Closed)
					{
						command.Connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Method to get all FIK currently saved for a device.
		/// </summary>
		/// <param name="printerId"></param>
		/// <returns></returns>
		public List<FeatureInstallationKeys> GetFeatureInstallationKeys(int printerId)
		{
			List<FeatureInstallationKeys> keys = new List<FeatureInstallationKeys>();

			using (SqlConnection connection = new SqlConnection(Dsn))
			{
				SqlCommand command = new SqlCommand("FeatureInstallationKeys_GetByPrinterId", connection);
				command.Parameters.AddWithValue("@printerID", printerId);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 90;
				try
				{
					command.Connection.Open();

					using (SqlDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							// An empty string from Convert.ToString means DBNull, and DBNull
							// becomes default(DateTime), i.e. 0001-01-01, so callers treat that
							// value as "not set". Dates are parsed with the current culture.
							FeatureInstallationKeys fik = new FeatureInstallationKeys { FikId = Convert.ToInt32(dr["fik_ID"].ToString()), FikCode = dr["fik_FIK"].ToString(), FikResponseResult = dr["fik_responseResult"].ToString(), FikDeviceSerialNumber = dr["fik_deviceSerialNumber"].ToString(), FikDeviceId = Convert.ToInt32(dr["fik_printerID"].ToString()), FikCreationDate = Convert.ToString(dr["fik_creationDate"]) == "" ? default(DateTime) : Convert.ToDateTime(dr["fik_creationDate"].ToString()), FikLastPushtoDeviceDate = Convert.ToString(dr["fik_lastPushDate"]) == "" ? default(DateTime) : Convert.ToDateTime(dr["fik_lastPushDate"].ToString()) };
							keys.Add(fik);
						}
					}
					// Returning here still runs the finally block, which closes the connection
					// before the list reaches the caller.
					return keys;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					// The close is skipped when Open itself failed.
					if (command.Connection.State == ConnectionState.Open)
					{
						command.Connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Method to set last push date for a device
		/// </summary>
		/// <param name="intPrinterId"></param>
		public void UpdateLastPushDate(int intPrinterId)
		{
			using (SqlConnection connection = new SqlConnection(Dsn))
			{
				SqlCommand command = new SqlCommand("FeatureInstallationKeys_UpdateLastPushDate");
				// The push date is updated for every key row of this printer, not a single key.
				command.Parameters.AddWithValue("@fik_printerID", intPrinterId);
				command.CommandTimeout = 90;
				command.CommandType = CommandType.StoredProcedure;
				command.Connection = connection;
				command.Connection.Open();
				try
				{
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					if (command.Connection.State != ConnectionState.Closed)
					{
						command.Connection.Close();
					}
				}
			}

		}
	}
}
