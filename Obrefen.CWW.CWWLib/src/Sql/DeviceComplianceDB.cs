using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Scores device compliance properties through a stored procedure.
    /// </summary>
    class DeviceComplianceDB : BaseDB, IDeviceComplianceDB
    {
        public DeviceComplianceDB()
            : base()
        {
        }
        public DeviceComplianceDB(string Dsn)
            : base(Dsn)
        {
        }

        public int GetDeviceCompliancePropertyScore(String printerSysObjectID, String firmwareVersion, int devicePropertyId, String selectedFieldValue)
        {
            // 0 is returned when no DSN is configured, when there are no rows, or when every score
            // is null. A real score of 0 looks the same.
            int scoreRating = 0;

            if (String.IsNullOrEmpty(Dsn))
            {
                return scoreRating;
            }

            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                SqlCommand commandToFetchdeviceCompliancefieldStatus = new SqlCommand("GetDeviceCompliancePropertyScore", connection);
                commandToFetchdeviceCompliancefieldStatus.Parameters.Add("@sysObjectID", printerSysObjectID);
                commandToFetchdeviceCompliancefieldStatus.Parameters.Add("@firmwareVersion", firmwareVersion);
                commandToFetchdeviceCompliancefieldStatus.Parameters.Add("@devicePropertyId", devicePropertyId);
                commandToFetchdeviceCompliancefieldStatus.Parameters.Add("@selectedFieldValue", selectedFieldValue);
                commandToFetchdeviceCompliancefieldStatus.CommandTimeout = 30;
                commandToFetchdeviceCompliancefieldStatus.CommandType = CommandType.StoredProcedure;
                connection.Open();

                using (SqlDataReader reader = commandToFetchdeviceCompliancefieldStatus.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    // When several rows come back, the last non-null score wins.
                    while (reader.Read())
                    {
                        if (reader["dcfs_scoreRating"] != System.DBNull.Value)
                            scoreRating = Convert.ToInt32(reader["dcfs_scoreRating"].ToString());
                    }
                }
            }

            return scoreRating;
        }
        
    }
}
