using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.FeatureToggle;

namespace Config_Utility.DataAccess
{
    /// <summary>
    /// Static lookups and updates against the DM_FeatureLicensing table in the device database.
    /// </summary>
    public sealed class FeatureEnblementDB
    {
        private const string SQLParam_FeatureName = "@FeatureName";


    #region Nested Statics
    public static string GetFeatureGuidByID(int FeatureID)
    {
        using (var conn = new SqlConnection(AppContext.DeviceDBDSN))
        using (var cmd = new SqlCommand("select [featureGUID]  from [DM_FeatureLicensing] where featureID = @FeatureID ", conn))
        {
            cmd.Parameters.AddWithValue("@FeatureID", FeatureID);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.Text;
            conn.Open();
            object val = cmd.ExecuteScalar();
            conn.Close();
            // Convert.ToString turns a missing row or a database NULL into an empty string rather
            // than null.
            return (Convert.ToString(val));
        }

    }

    /// <summary>
    /// Updates every row with the given featureID; when none match, nothing changes and no error is
    /// raised.
    /// </summary>
    public static void ApplyFeatureKey(int FeatureID, string FeatureLicenseKey)
    {
        using (var conn = new SqlConnection(AppContext.DeviceDBDSN))
        using (var cmd = new SqlCommand("UPDATE [DM_FeatureLicensing] SET [featureKey] = @FeatureLicenseKey where featureID = @FeatureID ", conn))
        {
            cmd.Parameters.AddWithValue("@FeatureLicenseKey", FeatureLicenseKey);
            cmd.Parameters.AddWithValue("@FeatureID", FeatureID);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
    }

    /// <summary>
    /// Returns the current Featurel ID of an existing license.
    /// </summary>
    /// <returns></returns>
        public static int GetLicensedFeatureIDByFeatureName(string featureName)
        {
            // Only rows with a key count as licensed; the highest featureID wins when a name has
            // several rows.
            const string SQLStmt = "select TOP 1 [featureID]  from [DM_FeatureLicensing] where [featureKey] IS NOT NULL AND [featureName] = @FeatureName ORDER BY  [featureID] DESC";
            using (SqlConnection conn = new SqlConnection(AppContext.DeviceDBDSN))
            using (var cmd = new SqlCommand(SQLStmt, conn))
            {
               
                #region SQL Params
                cmd.Parameters.AddWithValue(SQLParam_FeatureName, featureName);
                #endregion

                conn.Open();
                object val = cmd.ExecuteScalar();
                conn.Close();
                if (val != null)
                {
                    // A value that does not parse yields 0, the same as no licensed row.
                    int.TryParse(Convert.ToString(val), out int iRetVal);
                    return iRetVal;
                }
            }

            return 0; //none
        }

    public static string GetFeatureKey(int FeatureID)
    {
        using (var conn = new SqlConnection(AppContext.DeviceDBDSN))
        using (var cmd = new SqlCommand("select [featureKey]  from [DM_FeatureLicensing] where featureID = @FeatureID ", conn))
        {
            cmd.Parameters.AddWithValue("@FeatureID", FeatureID);
            conn.Open();
            object val = cmd.ExecuteScalar();
            conn.Close();
            return (Convert.ToString(val));
        }

    }

        /// <summary>
        /// Returns the GUID of the latest feature with the given name.
        /// </summary>
        /// <returns></returns>
        public static string GetFeatureGuidByName(string featureName)
        {
            string val = string.Empty;
            // Empty string is returned when no row matches; a stored NULL becomes an empty string
            // as well.
            const string SQLStmt = "SELECT TOP (1) [featureGUID] FROM [DM_FeatureLicensing] where [featureName] = @FeatureName ORDER BY  [featureID] DESC";
            using (SqlConnection conn = new SqlConnection(AppContext.DeviceDBDSN))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(SQLStmt, conn);
                cmd.Parameters.AddWithValue(SQLParam_FeatureName, featureName);
                object objVal = cmd.ExecuteScalar();
                if (objVal != null) val = objVal.ToString();
                conn.Close();

            }

            return val;
        }

        public static int GetFeatureIDByFeatureName(string featureName)
        {
            int retVal = 0;
            const string SQLStmt = "SELECT TOP (1) [featureID] FROM [DM_FeatureLicensing] where [featureName] = @FeatureName ORDER BY  [featureID] DESC";
            using (SqlConnection conn = new SqlConnection(AppContext.DeviceDBDSN))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(SQLStmt, conn);
                cmd.Parameters.AddWithValue(SQLParam_FeatureName, featureName);
                // Returns 0 both when no row matches and when the value cannot be parsed.
                int.TryParse(Convert.ToString(cmd.ExecuteScalar()), out retVal);
                conn.Close();

            }

           return retVal;
        }
    #endregion
    }
}
