using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
	/// <summary>
	/// Data access for the job accounting section of a configuration set.
	/// </summary>
	public class JobAccountingDB
	{
		/// <summary>
		/// Retrieves the details for the given Job Accounting
		/// </summary>
		/// <param name="jobAccountingID">The ID of the Required Job Accounting</param>
		public static SqlDataReader GetByID(Guid jobAccountingID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSJobAccounting_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@JobAccountingID", SqlDbType.UniqueIdentifier).Value = jobAccountingID;

			return DBManager.ExecuteDataReader(cmd, dsn);
		}

		public static void AddUpdate(Guid jobAccountingID, Guid jobAccountingOptsID, Guid jobValidOptsID, Guid billingUnitsID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSJobAccounting_AddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@JobAccountingID", SqlDbType.UniqueIdentifier).Value = jobAccountingID;
			cmd.Parameters.Add("@JobAccountingOptsID", SqlDbType.UniqueIdentifier).Value = jobAccountingOptsID;
			cmd.Parameters.Add("@JobValidOptsID", SqlDbType.UniqueIdentifier).Value = jobValidOptsID;
			// Billing units has no load or save method in this class, so its ID here must point to
			// a row written elsewhere.
			cmd.Parameters.Add("@BillingUnitsID", SqlDbType.UniqueIdentifier).Value = billingUnitsID;
			
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetJobAccountingOptsByID(Guid jobAccountingOptsID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSJobAccountingJobAccountingOpts_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@JobAccountingOptsID", SqlDbType.UniqueIdentifier).Value = jobAccountingOptsID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void JobAccountingOptsAddUpdate(Guid jobAccountingOptsID, string jobAccountingOptsXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSJobAccountingJobAccountingOpts_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@JobAccountingOptsID", SqlDbType.UniqueIdentifier).Value = jobAccountingOptsID;
			cmd.Parameters.Add("@JobAccountingOptsXML", SqlDbType.Text).Value = jobAccountingOptsXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetJobValidationOptsByID(Guid jobValidationOptsID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSJobAccountingJobValidationOpts_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@JobValidationOptsID", SqlDbType.UniqueIdentifier).Value = jobValidationOptsID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void JobValidationOptsAddUpdate(Guid jobValidationOptsID, string jobValidationOptsXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSJobAccountingJobValidationOpts_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@JobValidationOptsID", SqlDbType.UniqueIdentifier).Value = jobValidationOptsID;
			cmd.Parameters.Add("@JobValidationOptsXML", SqlDbType.Text).Value = jobValidationOptsXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

	}
}
