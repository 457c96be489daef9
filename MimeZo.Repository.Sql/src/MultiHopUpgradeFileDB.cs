using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Repository for printer upgrade files, model lookups and the ordered file lists of multi-hop
    /// firmware policies.
    /// </summary>
    public class MultiHopUpgradeFileDB : IMultiHopUpgradeFileDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public MultiHopUpgradeFileDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public IDataReader GetAll()
        {
            // An inline query with a 50-second timeout that joins each file to its model. The
            // caller disposes the returned reader.
            return XDbSqlHelper.ExecuteReader(System.Data.CommandType.Text, "SELECT * FROM printerUpgradeFile INNER JOIN printerUpgradeModel ON puf_pumID = pum_id", null, 50);
        }

        /// <summary>
        /// The caller owns the returned reader. Disposing it closes the connection because of
        /// CloseConnection.
        /// </summary>
        public IDataReader GetFileList(string modelName, bool isExactModel)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                comm.CommandText = "[printerUpgradeFile_GetFilebyModel]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@modelString", System.Data.SqlDbType.NVarChar).Value = modelName;
                comm.Parameters.Add("@isExactModel", System.Data.SqlDbType.Bit).Value = isExactModel;
                comm.Connection.Open();
                return comm.ExecuteReader(System.Data.CommandBehavior.CloseConnection);   
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 

        public List<string> GetModelsContain(string modelSnip)
        {
            List<string> models = new List<string>();
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                comm.CommandText = "[printerUpgradeModel_GetModelByContains]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                // Wraps the snippet in % wildcards for a contains match. An empty or null snippet
                // becomes "%%" and matches every model. A % or _ inside the snippet also acts as a
                // wildcard.
                comm.Parameters.Add("@containsString", System.Data.SqlDbType.NVarChar).Value = "%" + modelSnip + "%";
                comm.Connection.Open();
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        models.Add(dr["pum_model"].ToString());
                    }
                }
                return models;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        //------------------For Multi hop Audit firmware Policy --------------//

        public List<MultiHopFiles> GetByPolicyId(int policyId)
        {
            List<MultiHopFiles> multiFiles = new List<MultiHopFiles>();
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                comm.CommandText = "[PrinterUpgradeMultiHopFiles_GetByPolicyId]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@pt_pufpID", System.Data.SqlDbType.Int).Value = policyId;
                comm.Connection.Open();
                using(SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MultiHopFiles file = new MultiHopFiles();
                        file.ID = Convert.ToInt32(dr["pumf_id"].ToString());
                        // Set from the argument, not from a column. ID, FileId and Order throw
                        // FormatException on a NULL column.
                        file.FirmwarePolicyID = policyId;
                        file.FileId = Convert.ToInt32(dr["pumf_pufid"].ToString());
                        file.IsFileQualified = Convert.ToBoolean(dr["puf_isQualified"]);
                        file.FileName = Convert.ToString(dr["puf_filename"]);
                        file.Order = Convert.ToInt32(dr["pumf_order"].ToString());
                        multiFiles.Add(file);
                    }
                }
                return multiFiles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        /// <summary>
        /// Adds one step to a multi-hop file list. The condition, version-type and seconds columns
        /// are always sent as NULL.
        /// </summary>
        public void Save(MultiHopFiles model)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[PrinterUpgradeMultiHopFiles_Insert]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@pumf_condition", System.Data.SqlDbType.Int).Value = DBNull.Value;
            comm.Parameters.Add("@pumf_versionType", System.Data.SqlDbType.Int).Value = DBNull.Value;
            // DBNull.Value.ToString() is an empty string, so this parameter gets an empty string,
            // not NULL.
            comm.Parameters.Add("@pumf_firmwareVersionToCheck", System.Data.SqlDbType.NVarChar).Value = DBNull.Value.ToString();
            comm.Parameters.Add("@pumf_seconds", System.Data.SqlDbType.Int).Value = DBNull.Value;
            comm.Parameters.Add("@pumf_ptid", System.Data.SqlDbType.Int).Value = model.TaskId;
            // The order is sent as NVarChar, while GetByPolicyId reads pumf_order back as an int.
            comm.Parameters.Add("@pumf_order", System.Data.SqlDbType.NVarChar).Value = model.Order;
            comm.Parameters.Add("@pumf_pufid", System.Data.SqlDbType.Int).Value = model.FileId;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }


        public void DeleteByTaskId(int taskId)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[printerUpgradeMultiHopFiles_DeleteByTaskId]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@pumf_ptid", System.Data.SqlDbType.Int).Value = taskId;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }
    }
}
