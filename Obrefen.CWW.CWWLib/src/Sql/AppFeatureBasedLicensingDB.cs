using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Entities;
using System.Data.SqlServerCe;
using Obrefen.CWW.CWWLib.interfaces;
namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads and stores feature license keys. A feature counts as licensed only when its featureKey
    /// is not null.
    /// </summary>
    internal class AppFeatureBasedLicensingDB : BaseDB,  IAppFeatureBasedLicensingDB
    {
        public AppFeatureBasedLicensingDB(String Dsn)
            : base(Dsn)
        {

        }

        public string GetLicenseGuidByID(int FeatureID)
        {
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("select [featureGUID]  from [DM_FeatureLicensing] where featureID = @FeatureID ", cnn))
                {                    
                    cmd.Parameters.Add("@FeatureID", FeatureID);                    
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cnn.Open();

                    Object obj = cmd.ExecuteScalar();
                    cnn.Close();

                    // Convert.ToString yields an empty string when no row exists or the value is
                    // null.
                    return Convert.ToString(obj);
                }


            }

        }

        public void ApplyLicense(int FeatureID, string FeatureLicenseKey)
        {
             
            // Passing a null key creates a SqlParameter with a null value that is sent without a
            // value; use DBNull.Value to clear a license.
            string SQL = "UPDATE [DM_FeatureLicensing] SET [featureKey] = @FeatureLicenseKey where featureID = @FeatureID ";
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@FeatureLicenseKey", FeatureLicenseKey));
            parameters.Add(new SqlParameter("@FeatureID", FeatureID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, SQL, parameters);
            
        }

        /// <summary>
        /// Returns the licensed feature id, or 0 when none is licensed or the id does not parse as
        /// an int.
        /// </summary>
        public int CheckCertManagementFeatureLicense()
        {
            string SQL = "select TOP 1 featureID  from [DM_FeatureLicensing] where featureKey IS NOT NULL AND featureName='SDE_CERTIFICATE_MANAGEMENT'";
               
              Object id= SqlUtils.ExecuteScaler(Dsn, CommandType.Text, SQL);
              if (id != null)
              {
                  int result;
                  int.TryParse(Convert.ToString(id), out result);
                  return result;
              }
              return 0;
         }

        public string GetLicenseKey(int FeatureID)
        {
            string SQL = "select [featureKey]  from [DM_FeatureLicensing] where featureID = @FeatureID";
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand cmd = new SqlCommand(SQL, cnn))
                {
                    cmd.Parameters.AddWithValue("@FeatureID", FeatureID);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cnn.Open();

                    Object objectLicenseKey = cmd.ExecuteScalar();
                    cnn.Close();

                    return Convert.ToString(objectLicenseKey);
                }
            }
            
        }

        public int CheckSecurityMonitoringFeatureLicense()
        {
            // Without TOP 1 or ORDER BY, if several rows match, which featureID is returned is not
            // defined.
            string SQL = "select featureID from [DM_FeatureLicensing] where featureKey IS NOT NULL AND featureName='SDE_SECURITY_MONITORING'";

            Object id = SqlUtils.ExecuteScaler(Dsn, CommandType.Text, SQL);
            if (id != null)
            {
                int result;
                int.TryParse(Convert.ToString(id), out result);
                return result;
            }
            return 0;
        }

        public int GetFeatureIDByName(string featureName)
        {
            int featureId = 0;
            string SQL = "select featureID from [DM_FeatureLicensing] where featureKey IS NOT NULL AND featureName= @featureName";

            Object id;
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand cmd = new SqlCommand(SQL, cnn))
                {
                    // A null name is sent as an empty string, so it finds no feature instead of
                    // failing on a missing parameter value.
                    cmd.Parameters.AddWithValue("@featureName", featureName ?? String.Empty);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    id = cmd.ExecuteScalar();
                    cnn.Close();
                }
            }
            // Returns 0 when there is no licensed feature of that name, because TryParse leaves
            // featureId at 0.
            if (id != null)
            {
                int.TryParse(id.ToString(), out featureId);
            }
            return featureId;
        }
    }
}
