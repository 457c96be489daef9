using System;
using System.Data.SqlClient;
using System.Data;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// EIPWeblet DTO
    /// </summary>
    public class EIPWeblets : EIPWebletsBase
    {
        /// <summary>
        /// Starts at 3, the same action mode UpdateTagforRemoveWebletsByName always filters on;
        /// mode 4 is the one UpdateEnabledWebletsByName uses.
        /// </summary>
        private int _EipActionWeblet = 3;
        /// <summary>
        /// -1 stays until a caller assigns a checksum, so it marks one not yet set.
        /// </summary>
        private int _CheckSum = -1;
        private bool _IsNative = false;
        /// <summary>
        /// -1 stays until a caller assigns an index, so it marks a weblet not yet placed.
        /// </summary>
        private int _AppIndex = -1;

        #region properties
        public int EipActionWeblet
        {
            get { return _EipActionWeblet; }
            set { _EipActionWeblet = value; }
        }
        public int CheckSum
        {
            get { return _CheckSum; }
            set { _CheckSum = value; }
        }
        public bool IsNative
        {
            get { return _IsNative; }
            set { _IsNative = value; }
        }

        public int AppIndex
        {
            get { return _AppIndex; }
            set { _AppIndex = value; }
        }
        #endregion

        #region constructors
        /// <summary>
        /// constructor for asset operations
        /// </summary>
        /// <param name="comm"></param>
        public EIPWeblets(CommunicationSystem comm)
        {
            // No ID is passed here, so the base keeps whatever ID its parameterless constructor
            // gives.
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// constructor for configuation set operation
        /// </summary>
        /// <param name="eipID"></param>
        /// <param name="comm"></param>
        public EIPWeblets(Guid eipID, CommunicationSystem comm)
            : base(eipID)
        {
            // The ID goes to the base, so this instance maps to an existing configuration set row.
            mCommunicationSystem = comm;
        }
        #endregion
        /// <summary>
        /// Update Weblet with enable value
        /// </summary>
        /// <param name="eipWebletsID">EIP Weblet ID to enable or disable</param>
        /// <param name="enable">enable value</param>
        public static void EnableWeblet(Guid eipWebletsID, bool enable)
        {
            // Each static helper opens its own connection and runs one statement, so a sequence of
            // calls is not atomic; a failure part way leaves earlier changes committed.
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("UPDATE dbo.NewCSAssetEIPWeblets "
                    + "SET Enabled = @Enabled "
                    + "WHERE EIPWebletsID = @EIPWebletsID", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EIPWebletsID", System.Data.SqlDbType.UniqueIdentifier).Value = eipWebletsID;
                // Sets Enabled by row ID alone, across every mode and configuration set that the
                // row belongs to.
                cmd.Parameters.Add("@Enabled", System.Data.SqlDbType.Bit).Value = enable;

                cmd.Connection.Open();
                // Zero rows affected raises no error, so an unknown ID passes silently.
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Removes one temporary row by ID; the saved row in NewCSAssetEIPWeblets is left alone.
        /// </summary>
        public static void DeleteTempWebletsbyEIPWebletID(Guid eipWebletsID)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo.TempEIPWeblets WHERE EIPWebletsID = @EIPWebletsID", conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add("@EIPWebletsID", System.Data.SqlDbType.UniqueIdentifier).Value = eipWebletsID;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Delete Weblet with the given ID
        /// </summary>
        /// <param name="eipWebletsID">EIP Weblet ID to delete</param>

        public static void DeleteWeblet(Guid eipWebletsID)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo.NewCSAssetEIPWeblets WHERE EIPWebletsID = @EIPWebletsID", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EIPWebletsID", System.Data.SqlDbType.UniqueIdentifier).Value = eipWebletsID;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Delete temporary Weblets with the given name and mode
        /// </summary>
        /// <param name="webletName">EIP Weblet name to delete</param>

        public static void DeleteTempWebletsByName(string webletName, Guid configSetID, int mode)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo.TempEIPWeblets "
                                  + "WHERE EntityID = @EntityID "
                                  + "AND Name = @WebletName "
                + "AND EIPActionMode=@mode", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@WebletName", System.Data.SqlDbType.NVarChar).Value = webletName;
                cmd.Parameters.Add("@mode", System.Data.SqlDbType.Int).Value = mode;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        public static void DeleteAllTempWebletsByMode(Guid configSetID, int mode)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo.TempEIPWeblets "
                                  + "WHERE EntityID = @EntityID  "
                                  + "AND EIPActionMode != @mode", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@mode", System.Data.SqlDbType.Int).Value = mode;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Delete all Weblets of the configuration set
        /// </summary>
        /// <param name="configSetID">configuration set ID</param>

        public static void DeleteAllWeblets(Guid configSetID)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo.NewCSAssetEIPWeblets "
                                  + "WHERE EntityID = @EntityID", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        public static void DeleteAllTempWeblets()
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("DELETE FROM dbo.TempEIPWeblets ", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Get WebletID by name and mode
        /// </summary>
        /// <param name="webletName"></param>
        /// <returns></returns>
        public static Guid GetWebletIDbyNameAndMode(String webletName, Guid configSetID, int ActionMode)
        {
            // Guid.Empty is returned when no row comes back or the ID column is null, so callers
            // test for it as "not found".
            Guid webletID = Guid.Empty;
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("GetWebletIDbyName_Configset", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                //add the parameters to the command
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@WebletName", System.Data.SqlDbType.NVarChar).Value = webletName;
                cmd.Parameters.Add("@Mode", System.Data.SqlDbType.Int).Value = ActionMode;

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is read; if several rows share the name and mode, any
                    // after it are ignored.
                    if (dr.Read())
                    {
                        if (dr["EIPWebletsID"] != System.DBNull.Value)
                            webletID = (Guid)dr["EIPWebletsID"];
                    }
                }
                cmd.Connection.Close();


            }

            return webletID;
        }

        public static bool GetWebletTagForRemovebyNameAndMode(String webletName, Guid configSetID, int ActionMode)
        {
            // Defaults to false, so a missing row or null column reads as "not tagged for
            // removal".
            bool tagforRemove = false;
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("GetWebletTagForRemovebyName_Configset", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                //add the parameters to the command
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@WebletName", System.Data.SqlDbType.NVarChar).Value = webletName;
                cmd.Parameters.Add("@Mode", System.Data.SqlDbType.Int).Value = ActionMode;

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        if (dr["TagforRemove"] != System.DBNull.Value)
                            tagforRemove = (bool)dr["TagforRemove"];
                    }
                }
                cmd.Connection.Close();


            }

            return tagforRemove;
        }

        public static bool GetWebletIsEnabledbyNameAndMode(String webletName, Guid configSetID, int ActionMode)
        {
            // Defaults to true, so a missing row or null column reads as enabled, not disabled.
            bool enabled = true;
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("GetWebletIsEnabledbyName_Configset", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                //add the parameters to the command
                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@WebletName", System.Data.SqlDbType.NVarChar).Value = webletName;
                cmd.Parameters.Add("@Mode", System.Data.SqlDbType.Int).Value = ActionMode;

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        if (dr["Enabled"] != System.DBNull.Value)
                            enabled = (bool)dr["Enabled"];
                    }
                }
                cmd.Connection.Close();


            }

            return enabled;
        }


        /// <summary>
        /// UpdateWeblet remove tag permanently to all the weblets in the configset with name.
        /// </summary>
        /// <param name="webletName">EIP Weblet name to tag</param>
        public static void UpdateTagforRemoveWebletsByName(string webletName, Guid configSetID, bool tagforRemove)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("UPDATE dbo.NewCSAssetEIPWeblets "
                    + "SET TagforRemove= @TagforRemove "
                    + "WHERE EntityID = @EntityID "
                    + "AND Name = @WebletName "
                + "AND EIPActionMode=@mode", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@WebletName", System.Data.SqlDbType.NVarChar).Value = webletName;
                // The mode is fixed at 3 whatever the caller holds, so tags on rows of any other
                // mode never change.
                cmd.Parameters.Add("@mode", System.Data.SqlDbType.Int).Value = 3;
                cmd.Parameters.Add("@TagforRemove", System.Data.SqlDbType.Bit).Value = tagforRemove;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        public static void UpdateEnabledWebletsByName(string webletName, Guid configSetID, bool enable)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            {
                //instantiate the command
                SqlCommand cmd = new SqlCommand("UPDATE dbo.NewCSAssetEIPWeblets "
                    + "SET Enabled = @Enabled "
                    + " WHERE EntityID = @EntityID "
                    + "AND Name = @WebletName "
                + "AND EIPActionMode=@mode", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = configSetID;
                cmd.Parameters.Add("@WebletName", System.Data.SqlDbType.NVarChar).Value = webletName;
                // The mode is fixed at 4, so only rows of that mode change, unlike the tag update,
                // which uses 3.
                cmd.Parameters.Add("@mode", System.Data.SqlDbType.Int).Value = 4;
                cmd.Parameters.Add("@Enabled", System.Data.SqlDbType.Bit).Value = enable;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.Connection.Close();
            }
        }

        #region methods
        public override void Copy()
        {
            // A new ID is set before the base copy runs, so the copy is saved as a new row and
            // never overwrites the source.
            EIPWebletsID = Guid.NewGuid();
            base.Copy();
        }
        #endregion
    }
}
