using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.FeatureToggle.Sql
{
    class FeatureToggleDB : Base, IFeatureToggle
    {
        public FeatureToggleDB(string dsn)
            : base(dsn)
        {

        }
        /// <summary>
        /// Fills in only the enabled flag, licence flag and licence key; the code, name and date
        /// keep their defaults.
        /// </summary>
        public FeatureModel GetFeatureToggleDetailsByCode(System.Guid featureCode)
        {
            FeatureModel featureModel = new FeatureModel();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(Dsn);
                cmd.CommandText = "FeatureToggle_GetDetailsByCode";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@Fr_Code", SqlDbType.UniqueIdentifier).Value = featureCode;
                cmd.Connection.Open();
                using (IDataReader re = cmd.ExecuteReader())
                {
                    // If several rows come back, the last one wins; with no rows the model keeps
                    // all its defaults.
                    while (re.Read())
                    {
                        featureModel.FeatureEnabled = Convert.ToBoolean(re["Fr_Enabled"]);
                        featureModel.FeatureLicenseRequired = Convert.ToBoolean(re["Fr_LicenceRequired"]);
                        // A database NULL licence key comes back as an empty string, but a NULL
                        // flag makes Convert.ToBoolean throw.
                        featureModel.FeatureLicense = Convert.ToString(re["Fr_LicenceKey"]);
                    }
                }

                // Closing only happens on success; the connection is not disposed if the reader
                // throws.
                cmd.Connection.Close();
            }

            return featureModel;
        }

        /// <summary>
        /// Returns the first result set of the procedure as an untyped table.
        /// </summary>
        public System.Data.DataTable GetFeatureList(int productVariant)
        {
            DataSet ds = new DataSet();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(Dsn);
                cmd.CommandText = "FeatureToggle_GetAllFeatures";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@Fr_ProductVariant", SqlDbType.Int).Value = productVariant;
                cmd.Connection.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                cmd.Connection.Close();
            }
            // Throws if the procedure returns no result set.
            return ds.Tables[0];
        }

        public void SaveFeatureToggle(FeatureModel featureModel)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(Dsn);
                cmd.CommandText = "FeatureToggle_Update";
                cmd.CommandType = CommandType.StoredProcedure;

                // The code picks the row to update, so an empty Guid finds no feature unless one
                // is stored under it.
                cmd.Parameters.Add("@Fr_Code", SqlDbType.UniqueIdentifier).Value = featureModel.FeatreCode;
                cmd.Parameters.Add("@Fr_Enabled", SqlDbType.Bit).Value = featureModel.FeatureEnabled;
                cmd.Parameters.Add("@Fr_LicenceRequired", SqlDbType.Bit).Value = featureModel.FeatureLicenseRequired;
                // A null licence key makes the parameter fail at execution; to store NULL it must
                // be DBNull.Value.
                cmd.Parameters.Add("@Fr_LicenceKey", SqlDbType.NVarChar).Value = featureModel.FeatureLicense;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// An unknown feature or variant reads as disabled, because status stays false when no row
        /// comes back.
        /// </summary>
        public bool GetFeatureToggleStatus(System.Guid featureCode, int productVariant)
        {
            bool status = false; ;
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(Dsn);
                cmd.CommandText = "FeatureToggle_GetFeatureStatus";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@Fr_Code", SqlDbType.UniqueIdentifier).Value = featureCode;
                cmd.Parameters.Add("@Fr_ProductVariant", SqlDbType.Int).Value = productVariant;
                cmd.Connection.Open();
                using (IDataReader re = cmd.ExecuteReader())
                {
                    while (re.Read())
                    {
                        status = Convert.ToBoolean(re["Fr_Enabled"]);
                    }
                }
                cmd.Connection.Close();
            }
            return status;
        }
    }
}
