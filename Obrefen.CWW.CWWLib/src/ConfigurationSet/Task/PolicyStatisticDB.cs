using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DSN = Obrefen.CWW.CWWLib.DBManager;
using DB = Obrefen.CWW.CWWLib.DBManager;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
    /// <summary>
	/// Data access layer for ConfigurationSet Task policies.
	/// </summary>
	public class PolicyStatisticDB
	{
        #region insert _Statistics ConfigSet _Insert

        /// <summary>
        /// Writes one row of per-device property counts for a policy run. The counts are passed
        /// through unchanged, so nothing here checks that passed, failed and skipped add up to the
        /// total.
        /// </summary>
        public static void InsertPolicyStatistics(int DeviceID, int PolicyID, int TotalDevicePropertyCount, int DevicePropertyPassedCount, int DevicePropertyNotSupportedCount, int DevicePropertyFailedCount, int SkippedNotSupportedCount, int SkippedCannotSetbyXDMCount, int PropertyNotSupportedByDevice, string dsn, DateTime TransactionDate)
		{
            // The value-not-supported count is always sent as zero. No argument feeds it, and
            // callers cannot set it.
            int ValueNotsupported = 0;
			SqlCommand command = new SqlCommand();
			command.CommandText = "[Policy_Statitics_Configset_Insert]";
			command.CommandTimeout = 50;
			command.CommandType = System.Data.CommandType.StoredProcedure;
			command.Parameters.Add("@DeviceID", SqlDbType.Int).Value = DeviceID;
			command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
			command.Parameters.Add("@TotalDevicePropertyCount", SqlDbType.Int).Value = TotalDevicePropertyCount;
			command.Parameters.Add("@DevicePropertyPassedCount", SqlDbType.Int).Value = DevicePropertyPassedCount;
			command.Parameters.Add("@DevicePropertyNotSupportedCount", SqlDbType.Int).Value = DevicePropertyNotSupportedCount;
			command.Parameters.Add("@DevicePropertyFailedCount", SqlDbType.Int).Value = DevicePropertyFailedCount;
			// The skipped-not-supported count goes to the parameter named PropertyNotSuppotedInDC.
			// Parameter names must match the procedure's spelling exactly, including "Suppoted".
			command.Parameters.Add("@PropertyNotSuppotedInDC", SqlDbType.Int).Value = SkippedNotSupportedCount;
            command.Parameters.Add("@ValueNotSuppotedInDC", SqlDbType.Int).Value = ValueNotsupported;
            // The skipped-cannot-set count maps to NotSettableInDC, so argument names and
            // parameter names differ here.
            command.Parameters.Add("@NotSettableInDC", SqlDbType.Int).Value = SkippedCannotSetbyXDMCount;
            command.Parameters.Add("@PropertyNotSupportedByDevice", SqlDbType.Int).Value = PropertyNotSupportedByDevice;
            command.Parameters.Add("@TransactionDate", SqlDbType.DateTime).Value = TransactionDate;

           
            DB.ExecuteNonQuery(command, dsn);
		}
        #endregion


    }
}
