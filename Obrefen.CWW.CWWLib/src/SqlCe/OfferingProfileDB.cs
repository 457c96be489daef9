using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Offering profiles are names keyed by Offering_Id, plus name/value settings in
    /// offeringProfileDetails.
    /// </summary>
    internal class OfferingProfileDB : BaseDB, IOfferingProfileDB
    {
        #region Constructor
        public OfferingProfileDB(string Dsn)
            : base(Dsn)
        {
        }
        #endregion

        public int GetOfferingId(string offeringName)
        {
            // Single quotes are doubled so names containing them stay inside the literal; null
            // becomes an empty name.
            string sql = "SELECT Offering_Id FROM [offeringProfile] WHERE Offering_name ='" + (offeringName ?? string.Empty).Replace("'", "''") + "'";
            object ouput = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);

            // Returns -1 when the name is unknown or the id column is not an int.
            if (ouput is int)
            {
                return (int)ouput;
            }

            return -1;
        }

        public IDataReader GetOfferingValues(int offeringId)
        {
            StringBuilder sql = new StringBuilder();
            // The id is quoted as a string literal and left for the database to compare with
            // Offering_Id.
            sql.AppendFormat("SELECT [gs_name],[gs_value] FROM offeringProfileDetails WHERE [Offering_Id] ='" + offeringId + "'");

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString());
        }

        /// <summary>
        /// Used to Get AppID Of Current Offering
        /// </summary>
        /// <param name="offeringName"></param>
        /// <returns></returns>
        public int GetAppIDOfCurrentOffering(string offeringName)
        {
            // Two steps: find the id by name, then read its gs_XcgApplicationID setting.
            string sql = "SELECT [Offering_Id] FROM offeringProfile WHERE [Offering_name] ='" + (offeringName ?? string.Empty).Replace("'", "''") + "'";
            object ouput = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);
            if (ouput is int)
            {
                int offeringId = (int)ouput;
                sql = "SELECT [gs_value] FROM offeringProfileDetails WHERE [gs_name] =  'gs_XcgApplicationID' AND [Offering_id] ='" + offeringId + "'";
                ouput = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql);
                // A missing or empty setting gives -1. A non-numeric value makes Convert.ToInt32
                // throw FormatException.
                if (ouput is string && !String.IsNullOrEmpty((string)ouput))
                {
                    return Convert.ToInt32(ouput);
                }
                return -1;
            }
            return -1;
        }

        public IDataReader GetOfferingProfileDetails()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("SELECT [Offering_Id],[gs_name],[gs_value] FROM offeringProfileDetails");
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString());
        }

        public IDataReader GetOfferingProfile()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("SELECT [Offering_Id],[Offering_name] FROM offeringProfile");
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString());
        }

        /// <summary>
        /// Upsert: update by id, and insert only if no row was updated. A null id becomes DBNull.
        /// False only when the insert also affects no rows.
        /// </summary>
        public bool UpdateOfferingProfile(string offeringName, string offeringId)
        {
            string sqlUpdate = "UPDATE [offeringProfile] SET Offering_name = @OfferingName WHERE Offering_Id = @OfferingId";
            object id = offeringId == null ? Convert.DBNull : offeringId;

            if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlUpdate,
                    new KeyValuePair<string, object>("@OfferingName", offeringName),
                    new KeyValuePair<string, object>("@OfferingId", id)) < 1)
            {
                //insert the values in the database
                string sqlInsert = "INSERT INTO [offeringProfile] (Offering_Id, Offering_name) VALUES (@OfferingId, @OfferingName)";
                if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlInsert,
                    new KeyValuePair<string, object>("@OfferingId", id),
                    new KeyValuePair<string, object>("@OfferingName", offeringName)) < 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The same upsert keyed by id plus setting name; each pair stays a single row only if
        /// callers always go through this method.
        /// </summary>
        public bool UpdateOfferingProfileDetails(string offeringId, string gsName, string gsValue)
        {
            string sqlUpdate = "UPDATE [offeringProfileDetails] SET gs_value = @GsValue WHERE Offering_Id = @OfferingId and gs_name = @GsName";
            object id = offeringId == null ? Convert.DBNull : offeringId;

            if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlUpdate,
                    new KeyValuePair<string, object>("@OfferingId", id),
                    new KeyValuePair<string, object>("@GsName", gsName),
                    new KeyValuePair<string, object>("@GsValue", gsValue)) < 1)
            {
                //insert the values in the database
                string sqlInsert = "INSERT INTO [offeringProfileDetails] (Offering_Id, gs_name, gs_value) VALUES (@OfferingId, @GsName,@GsValue)";
                if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlInsert,
                    new KeyValuePair<string, object>("@OfferingId", id),
                    new KeyValuePair<string, object>("@GsName", gsName),
                    new KeyValuePair<string, object>("@GsValue", gsValue)) < 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Details go first so that no setting is left pointing at a removed profile. Only negative
        /// counts fail, so deleting a missing id still returns true.
        /// </summary>
        public bool DeleteOfferingProfile(string offeringId)
        {
            string sql = "delete from offeringProfileDetails where Offering_Id = @OfferingId";
            int noOfRows = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql,
                    new KeyValuePair<string, object>("@OfferingId", offeringId));

            if (noOfRows < 0)
            {
                return false;
            }

            sql = "delete from offeringProfile where Offering_Id = @OfferingId";

            noOfRows = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql,
                            new KeyValuePair<string, object>("@OfferingId", offeringId));
            if (noOfRows < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deleting a setting that does not exist returns true.
        /// </summary>
        public bool DeleteOfferingProfileDetails(string offeringId, string gsName)
        {
            string sql = "delete from offeringProfileDetails where Offering_Id = @OfferingId and gs_name = @gs_Name";
            int noOfRows = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql,
                    new KeyValuePair<string, object>("@OfferingId", offeringId),
                    new KeyValuePair<string, object>("@gs_Name", gsName));

            if (noOfRows < 0)
            {
                return false;
            }

            return true;
        }
    }
}
