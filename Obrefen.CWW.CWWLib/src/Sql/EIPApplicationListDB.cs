namespace Obrefen.CWW.CWWLib.Sql
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using Obrefen.DeviceManagement.Data.EIP;
	using Obrefen.CWW.CWWLib.interfaces;

	/// <summary>
	/// summary for EIPApplicationListDb class
	/// </summary>
	internal class EIPApplicationListDB : BaseDB, IEIPApplicationListDB
	{
		//constructor class 
		public EIPApplicationListDB(string Dsn) : base(Dsn) {}


		/// <summary>
		/// Method to insert EIP Application to database
		/// </summary>
		/// <param name="deviceID"></param>
		/// <param name="applicationName"></param>
		/// <param name="isWeblet"></param>
		public void AddEIPApplication(int deviceID, string applicationName, bool isWeblet)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[EIPApplicationList_Insert]");
				command.Parameters.AddWithValue("@DeviceID", deviceID);
				// The insert time is the local server clock, not UTC.
				command.Parameters.AddWithValue("@DateInserted", System.DateTime.Now);
				command.Parameters.AddWithValue("@ApplicationName", applicationName);
				command.Parameters.AddWithValue("@IsWeblet", isWeblet);

				// The output parameter receives the new row ID, but it is never read after
				// execution.
				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@EIPApplicationListID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;

				command.Parameters.Add(param);
				// Ninety seconds allows for slow procedure runs; the default would be thirty.
				command.CommandTimeout = 90;
				command.CommandType = CommandType.StoredProcedure;
				command.Connection = connection;
				
				command.Connection.Open();

				try
				{
					command.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					// Rethrowing with "throw ex" resets the stack trace to this line.
					throw ex;
				}
				finally
				{
					// The using block closes the connection anyway; this explicit close only does
					// it sooner.
					if (command.Connection.State != ConnectionState.Closed)
					{
						command.Connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Method to delete all EIP applications for a given device.
		/// </summary>
		/// <param name="deviceID"></param>
		public void DeleteAllEIPApplications(int deviceID)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[EIPApplicationList_DeleteByDevice]");
				// Every app row for the device is removed, so callers re-add the current list
				// after this runs.
				command.Parameters.AddWithValue("@deviceID", deviceID);
				command.CommandTimeout = 90;
				command.CommandType = CommandType.StoredProcedure;
				command.Connection = connection;
				
				command.Connection.Open();

				try
				{
					command.ExecuteNonQuery();
				}
				catch(Exception ex)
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
		/// Method to return all EIP applications
		/// </summary>
		/// <returns></returns>
		public List<EIPApplicationList> ListAll()
		{
			List<EIPApplicationList> ret = new List<EIPApplicationList>();

			// The connection is disposed by its own using block, even when an exception is
			// thrown; the explicit Close below only releases it sooner.
			using (SqlConnection connection = new SqlConnection(Dsn))
			using (SqlCommand sqlCommand = new SqlCommand("SELECT EIPApplicationListID, DeviceID, DateInserted, ApplicationName FROM EIPApplicationList", connection))
			{
				sqlCommand.CommandType = System.Data.CommandType.Text;
				sqlCommand.Connection.Open();

				using (SqlDataReader dr = sqlCommand.ExecuteReader())
				{
					while (dr.Read())
					{
						// IsWeblet is not selected, so SetFromDataReader gets only these four
						// columns.
						ret.Add(EIPApplicationList.SetFromDataReader(dr));
					}
				}
				sqlCommand.Connection.Close();
			}

			return ret;
		}
	}
}
