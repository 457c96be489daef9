using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository.Sql
{
    public class ConfigurationSetDB : IConfigurationSetDB
    {       
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public ConfigurationSetDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public IDataReader GetAll()
        {
            return XDbSqlHelper.ExecuteReader(CommandType.StoredProcedure, "NewConfigSet_GetList",null, 50);
        }

        /// <summary>
        /// Saves the set's own ID and the IDs of its eight sections in one call. The section rows
        /// are expected to be saved by their own repositories.
        /// </summary>
        public void Save(Models.ConfigurationSet model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[NewConfigurationSet_Save]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ConfigSetID", SqlDbType.UniqueIdentifier).Value = model.ID;
            cmd.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = model.IdentityID;
            cmd.Parameters.Add("@AssetID", SqlDbType.UniqueIdentifier).Value = model.AssetID;
            cmd.Parameters.Add("@DefaultID", SqlDbType.UniqueIdentifier).Value = model.DefaultID;
            cmd.Parameters.Add("@ProtocolID", SqlDbType.UniqueIdentifier).Value = model.ProtocolID;
            cmd.Parameters.Add("@ScanServicesID", SqlDbType.UniqueIdentifier).Value = model.ScanServicesID;
            cmd.Parameters.Add("@SecurityID", SqlDbType.UniqueIdentifier).Value = model.SecurityID;
            cmd.Parameters.Add("@JobAccountingID", SqlDbType.UniqueIdentifier).Value = model.JobAccountingID;
            cmd.Parameters.Add("@OtherID", SqlDbType.UniqueIdentifier).Value = model.OtherID;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Deletion is keyed by an integer ID, while Save passes the set's ID as a
        /// uniqueidentifier.
        /// </summary>
        public void Delete (int ConfigSetId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[NewConfigurationSet_Delete]";
                cmd.CommandType = CommandType.StoredProcedure;
                // Parameters are added inside the try, so a failure at this stage also reaches the
                // finally block.
                cmd.Parameters.Add("@ConfigSetID", SqlDbType.Int).Value = ConfigSetId;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

            }


            catch (SqlException sex)
            {
                throw sex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public int GetNumTasks(int configSetID)
        {
            int numTasks= 0;
            
            System.Data.SqlClient.SqlCommand cmd;
            string connectionString = _dsn;
            
            // AND binds tighter than OR, so a row counts when it is not deleted and either its own
            // config set or a linked policy's config set matches.
            using (cmd = new System.Data.SqlClient.SqlCommand("select count(*) from configSetTasks C left outer join PolicyConfigSets P on C.cst_id = P.PolicyID where C.cst_deleteDate is null and C.cst_configSetID = @configSetID or C.cst_deleteDate is null and P.ConfigSet_id = @configSetID", new System.Data.SqlClient.SqlConnection(connectionString)))
            {
                               
                cmd.Parameters.AddWithValue("@configSetID",configSetID);
                cmd.CommandType =CommandType.Text;
                cmd.Connection.Open(); 
                // COUNT(*) always returns a single int row, so this cast gets a value even when
                // nothing matches.
                numTasks = (int)cmd.ExecuteScalar();
                cmd.Connection.Close(); 
            }
                    
            return numTasks;
                

        }

        public String GetNameByID(int configSetID)
        {
           string name = "";


            System.Data.SqlClient.SqlCommand cmd;
            string connectionString = _dsn;

            // The name lives on the identity row, so the set is joined to its identity through
            // IdentityID.
            using (cmd = new System.Data.SqlClient.SqlCommand("SELECT cs_Name\r\n" +
                                                              "                  FROM NewConfigurationSet INNER JOIN NewCSIdentity ON (NewConfigurationSet.IdentityID = NewCSIdentity.IdentityID)\r\n" +
                                                              "                  WHERE (NewConfigurationSet.cs_configsetID = @ConfigSetID)", new System.Data.SqlClient.SqlConnection(connectionString)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@ConfigSetID", configSetID);
                cmd.Connection.Open();
                // ExecuteScalar returns null when no set has this ID, so callers can get null
                // instead of the initial empty string.
                name = (string)cmd.ExecuteScalar();
                cmd.Connection.Close();
            
            }

           return name; 

        }


        /// <summary>
        /// This method returns the name of the Task associated with this ConfigurationSet(UI will look up)
        /// </summary>
        /// <param name="ConfigSetID"></param>
        /// <returns></returns>
        public StringCollection GetTaskByConfigSet(int ConfigSetID)
        {
            StringCollection sc = new StringCollection();

            string query = "select cst_name from configSetTasks C left outer join PolicyConfigSets P on C.cst_id = P.PolicyID " +
                            "  where (C.cst_configSetID = @ConfigSetTasksID or P.ConfigSet_id =@ConfigSetTasksID) AND cst_deleteDate is null ";


            System.Data.SqlClient.SqlCommand cmd;
            string connectionString = _dsn;

            using (cmd = new System.Data.SqlClient.SqlCommand(query, new System.Data.SqlClient.SqlConnection(connectionString)))
            {
                cmd.CommandType = CommandType.Text;
                // The second argument to AddWithValue is replaced at once by assigning Value, so
                // the parameter ends up holding the int ConfigSetID.
                cmd.Parameters.AddWithValue("@ConfigSetTasksID", SqlDbType.Int).Value = ConfigSetID;
                cmd.Connection.Open();

                using (SqlDataReader sqlReader = cmd.ExecuteReader())
                {
                    while (sqlReader.Read())
                    {
                        // Tasks with a NULL name are skipped, so the collection can be shorter
                        // than the number of matching rows.
                        if (!sqlReader["cst_name"].Equals(System.DBNull.Value))
                            sc.Add(sqlReader["cst_name"].ToString());
                    }

                }
                cmd.Connection.Close();
            }

                        
            return sc;
        }





    }
}
