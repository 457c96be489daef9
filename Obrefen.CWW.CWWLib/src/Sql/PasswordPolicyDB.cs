using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql{
    /// <summary>
    /// PasswordPolicyDB class
    /// </summary>
	internal class PasswordPolicyDB : BaseDB, IPasswordPolicyDB
	{
		public PasswordPolicyDB(string Dsn) : base(Dsn) { }

		/// <summary>
		/// Method to get the password policy by Id
		/// </summary>
		/// <param name="passwordPolicyId"></param>
		/// <returns></returns>
		public IDataReader GetByPolicyId(int passwordPolicyId)
		{
			// The caller owns the returned reader and must dispose it, because its connection
			// stays open until then.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
				"PasswordPolicy_GetPolicyByID", new SqlParameter("@PolicyId", passwordPolicyId));
		}

		/// <summary>
		/// Method to get the selected device
		/// </summary>
		/// <param name="passwordPolicyId"></param>
		/// <returns></returns>
		public IDataReader GetSelectedDevicesByPolicyId(int passwordPolicyId)
		{
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure,
				"PasswordPolicy_GetSelectedDevicesByPolicy", new SqlParameter("@policyId", passwordPolicyId));
		}
		
		/// <summary>
		/// Method to set the status
		/// </summary>
		/// <param name="passwordPolicyId"></param>
		/// <param name="status"></param>
		public void SetPasswordPolicyStatus(int passwordPolicyId, int status)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("PasswordPolicy_SetStatus", connection);
				command.Parameters.AddWithValue("@policyId", passwordPolicyId);
				command.Parameters.AddWithValue("@status", status);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Method to get the device serial number
		/// </summary>
		/// <param name="intPrinterID"></param>
		/// <returns></returns>
		public string GetSerialNumberByPrinterID(int intPrinterID)
		{
			using(SqlConnection connection = new SqlConnection(Dsn))
			{
				using (SqlCommand command = new SqlCommand("printer_GetSerialNumberByPrinterID", connection))
				{
					// Add(string, object) is the obsolete overload; it binds the int as a value.
					command.Parameters.Add("@p_printerID", intPrinterID);

					SqlParameter param = new SqlParameter();
					param.Direction = ParameterDirection.Output;
					param.ParameterName = "@p_serialNumber";
					param.SqlDbType = SqlDbType.VarChar;
					// The size must be set for a variable-length output parameter; a serial number
					// longer than 50 characters is truncated.
					param.Size = 50;

					command.Parameters.Add(param);
					command.CommandTimeout = 30;
					command.CommandType = CommandType.StoredProcedure;
					command.Connection.Open();
					command.ExecuteNonQuery();
					command.Connection.Close();

					// When the procedure leaves the output as NULL, Value is DBNull and ToString
					// returns an empty string.
					return param.Value.ToString();
				}
			}
		}

		/// <summary>
		/// Method to delete the printer using id
		/// </summary>
		/// <param name="policyID"></param>
		public void DeletePolicyPrinters(int policyID)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("PasswordPolicyPrinters_Delete", connection);
				// The parameter name has a trailing space, and SqlClient sends names exactly as
				// given, so it has to match the procedure's parameter name.
				command.Parameters.AddWithValue("@passwordPolicyID ", policyID);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Method to get the password policy group by id
		/// </summary>
		/// <param name="passwordPolicyId"></param>
		/// <returns></returns>
		public List<int> GetGroupsByPolicyId(int passwordPolicyId)
		{
			List<int> ret = new List<int>();
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("PasswordPolicyGroups_GetByPolicyId", connection);
				command.Parameters.AddWithValue("@passwordPolicyID", passwordPolicyId);
				command.CommandTimeout = 30;
				command.CommandType = CommandType.StoredProcedure;
				command.Connection.Open();
				using (IDataReader dr = command.ExecuteReader())
				{
					while (dr.Read())
					{
						// The value goes through ToString before conversion, so a NULL group ID
						// becomes an empty string and makes Convert.ToInt32 throw.
						ret.Add(Convert.ToInt32(dr["ppg_groupID"].ToString()));
					}
				}
				command.Connection.Close();
				// Returning inside the using block still disposes the connection.
				return ret;
			}
		}

		/// <summary>
		/// Method to get printers by group
		/// </summary>
		/// <param name="groups"></param>
		/// <param name="passwordPolicyId"></param>
		public void SetPrintersByGroupsAndPolicyId(string groups, int passwordPolicyId)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("PasswordPolicyPrinters_InsertPrintersByGroups", connection);
				// This name also carries a trailing space; the procedure parameter name must match
				// exactly.
				command.Parameters.AddWithValue("@ppg_ppID ", passwordPolicyId);
				// The group IDs go to the procedure as one string, and splitting them is done
				// there.
				command.Parameters.AddWithValue("@groupIds", groups);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Method to set the password policy update start day
		/// </summary>
		/// <param name="date"></param>
		/// <param name="policyId"></param>
		public void SetPolicyUpdateStartDate(DateTime date, int policyId)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[PasswordPolicy_UpdateEnforceStartDate]", connection);
				command.Parameters.AddWithValue("@enforceStartDate", date);
				command.Parameters.AddWithValue("@passwordPolicyId", policyId);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// method to set the password policy update end day
		/// </summary>
		/// <param name="date"></param>
		/// <param name="policyId"></param>
		public void SetPolicyUpdateEndDate(DateTime date, int policyId)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[PasswordPolicy_UpdateEnforceEndDate]", connection);
				command.Parameters.AddWithValue("@enforceEndDate", date);
				command.Parameters.AddWithValue("@passwordPolicyId", policyId);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Method to set the audit start time for a policy.
		/// </summary>
		/// <param name="passwordPolicyID"></param>
		/// <param name="startTime"></param>
		public void SetAuditPolicyStartTime(int passwordPolicyID, DateTime startTime)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("PasswordPolicy_SetAuditStartTimeByPolicyId", connection);
				command.Parameters.AddWithValue("@pp_id", passwordPolicyID);
				command.Parameters.AddWithValue("@pp_startTimeAudit", startTime);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}
		
		/// <summary>
		/// Method to set the audit end time for a policy.
		/// </summary>
		/// <param name="passwordPolicyID"></param>
		/// <param name="endTime"></param>
		public void SetAuditPolicyEndTime(int passwordPolicyID, DateTime? endTime)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("PasswordPolicy_SetAuditEndTimeByPolicyId", connection);
				// The trailing space in the name here is part of what gets sent to the server.
				command.Parameters.AddWithValue("@pp_id ", passwordPolicyID);
				if (endTime.HasValue){
					command.Parameters.AddWithValue("@pp_endTimeAudit", endTime);
				}
				else{
					// A null end time clears the stored audit end time, because the procedure
					// receives DBNull.
					command.Parameters.AddWithValue("@pp_endTimeAudit", DBNull.Value);
				}
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// method to set uodated assigned password
		/// </summary>
		/// <param name="assignedPassword"></param>
		/// <param name="policyId"></param>
		public void UpdatePolicyAssignedPassword(string assignedPassword, int policyId)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[PasswordPolicy_UpdateAssignedPassword]", connection);
				// The password is passed as given; a null value makes AddWithValue send no value,
				// so the parameter falls back to the procedure's default, if it has one.
				command.Parameters.AddWithValue("@assignedPassword", assignedPassword);
				command.Parameters.AddWithValue("@passwordPolicyId", policyId);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Method to get all password policies.
		/// </summary>
		/// <returns></returns>
		public IDataReader GetAllPolicies()
		{
			// The caller owns the returned reader and must dispose it to release its connection.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "PasswordPolicy_GetAll"); 		
		}

		/// <summary>
		/// retrieve passward policy data
		/// </summary>
		/// <param name="policyId">The unique ID of the policy being reported on.</param>
		/// <returns>Reader of result.</returns>
		public IDataReader GetReportProgressData(int policyId)
		{
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "PasswordPolicy_GetProgressResult",
				new SqlParameter("@PolicyId", policyId));
		}

		/// <summary>
		/// Method to Set the next audit start time for a policy.
		/// </summary>
		/// <param name="passwordPolicyID"></param>
		/// <param name="nextAuditTime"></param>
		public void SetNextAuditTime(int passwordPolicyID, DateTime nextAuditTime)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[PasswordPolicy_SetNextAuditDate]", connection);
				// This name also has a trailing space.
				command.Parameters.AddWithValue("@passwordPolicyId ", passwordPolicyID);
				command.Parameters.AddWithValue("@nextAuditDate", nextAuditTime);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

        /// <summary>
        /// Method to Set the next update start time for a policy.
        /// </summary>
        /// <param name="passwordPolicyID"></param>
        /// <param name="nextUpdateTime"></param>
		public void SetNextUpdateTime(int passwordPolicyID, DateTime nextUpdateTime)
		{
			using (SqlConnection connection = new SqlConnection(this.Dsn))
			{
				SqlCommand command = new SqlCommand("[PasswordPolicy_SetNextUpdateDate]", connection);
				// This name also has a trailing space.
				command.Parameters.AddWithValue("@passwordPolicyId ", passwordPolicyID);
				command.Parameters.AddWithValue("@nextUpdateDate", nextUpdateTime);
				command.CommandType = CommandType.StoredProcedure;
				command.CommandTimeout = 60;
				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}
	}
}
