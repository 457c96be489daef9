using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    public class AssignDB : IAssignDB
    {
        private string _dsn;
        XSqlHelper XDbSqlHelper;

        public AssignDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// This returns an open reader over the printers matching the model text and group filter.
        /// The groups argument must not be null, because Contains is called on it before anything
        /// else.
        /// </summary>
        public IDataReader GetPrinters(string modelName, List<int> groups)
        {
            string GroupIds = "";

            // Group 3 in the list makes the group filter empty, so the whole group filter is
            // dropped and the procedure receives "" for @groupIds. Any other ids are sent joined
            // by commas, for example [2, 5, 7] gives "2,5,7".
            if (!groups.Contains(3))
            {
                foreach (int i in groups)
                {
                    GroupIds = GroupIds + i.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(GroupIds))
            {
                // This strips the trailing comma left by the loop, so "2,5,7," becomes "2,5,7".
                // The check guards against Remove(-1, 1) on an empty string when the list is empty
                // or contains 3.
                GroupIds = GroupIds.Remove(GroupIds.Length - 1, 1);
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printer_GetPrintersByGroupUpgradeModel]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@groupIds", SqlDbType.NVarChar).Value = GroupIds;
                
                cmd.Parameters.Add("@modelString", SqlDbType.NVarChar).Value = modelName;
                cmd.Connection.Open();
                // The caller owns the returned reader and must dispose it. CloseConnection ties
                // the connection's lifetime to the reader, which is why this method has no finally
                // block.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public IDataReader GetPrintersByModelFamily(List<int> modelFamilyList, List<int> groups)
        {
            string GroupIds = "";
            string ModelFamilyIds = "";
            if (!groups.Contains(3))
            {
                foreach (int i in groups)
                {
                    GroupIds = GroupIds + i.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(GroupIds))
            {
                GroupIds = GroupIds.Remove(GroupIds.Length - 1, 1);
            }

            // The Count check is redundant with the loop but harmless. An empty list leaves
            // ModelFamilyIds as "", and the IsNullOrEmpty check below then skips the trim.
            if (modelFamilyList.Count > 0)
            {
                foreach (int i in modelFamilyList)
                {
                    ModelFamilyIds = ModelFamilyIds + i.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(ModelFamilyIds))
            {
                ModelFamilyIds = ModelFamilyIds.Remove(ModelFamilyIds.Length - 1, 1);
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printer_GetPrintersByGroupAndModelFamily]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@groupIds", SqlDbType.NVarChar).Value = GroupIds;
                cmd.Parameters.Add("@modelFamilyIds", SqlDbType.NVarChar).Value = ModelFamilyIds;
                cmd.Connection.Open();
                // The reader is returned open. Disposing it closes the connection because of
                // CloseConnection.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// This returns the pum_model values of all models whose name contains the fragment. The
        /// list is empty when nothing matches.
        /// </summary>
        public List<string> GetModelsContain(string modelSnip)
        {
            List<string> modelList = new List<string>();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerUpgradeModel_GetModelByContains]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The wildcards are added here, so the procedure receives a LIKE pattern. For
                // example, "430" is sent as "%430%". Callers should pass the bare fragment.
                cmd.Parameters.Add("@containsString", System.Data.SqlDbType.NVarChar).Value = "%" + modelSnip + "%";

                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (rdr.Read())
                    {
                        modelList.Add(rdr["pum_model"].ToString());
                    }
                }
                return modelList;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The reader was opened with CloseConnection, so on the normal path disposing it
                // has already closed the connection. This check only matters when an exception is
                // thrown between Open and the disposal of the reader.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        public List<int> GetSelectedPrintersByPolicyId(int policyId)
        {
            List<int> printerList = new List<int>();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[PrinterUpgradePolicyPrinters_GetByPolicyId]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@pupp_pufpID", System.Data.SqlDbType.Int).Value = policyId;
                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (rdr.Read())
                    {
                        // The id is converted through its string form, so a DBNull value in
                        // pupp_printerID would make Convert.ToInt32("") throw a FormatException.
                        printerList.Add(Convert.ToInt32(rdr["pupp_printerID"].ToString()));
                    }
                }
                return printerList;
            }
            catch (Exception e)
            {
                throw e;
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
        /// This inserts one printer-to-policy link per call. Callers saving a selection loop over
        /// the printers, typically after DeleteByPolicyId has cleared the old set.
        /// </summary>
        public void SaveSelectedPrinters(int policyId, int printerId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[PrinterUpgradePolicyPrinters_Insert]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@pupp_pufpID", SqlDbType.Int).Value = policyId;
            cmd.Parameters.Add("@pupp_printerID", SqlDbType.Int).Value = printerId;
            // The connection is opened before the try block, so a failure to open escapes without
            // passing through the finally.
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
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        /// <summary>
        /// This removes every printer link for the policy, so it must run before re-saving a
        /// selection if duplicate links are to be avoided.
        /// </summary>
        public void DeleteByPolicyId(int policyId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradePolicyPrinters_DeleteByPolicyId]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@pupp_pufpID", SqlDbType.Int).Value = policyId;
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
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        public DataTable getAllCustomGroupsDT()
        {
            SqlConnection conn = new SqlConnection(_dsn);
            SqlCommand cmd = new SqlCommand("group_GetAllCustomGroups", conn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            
            DataTable result = new DataTable();
            try
            {
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Fill opens and closes the connection itself when it finds it closed. The finally
                // only covers a connection left open by a failure.
                da.Fill(result);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return result;
        }
        /// <summary>
        /// This returns per-subnet printer counts for the policy. The connection is opened
        /// explicitly, so Fill leaves it open and the finally closes it.
        /// </summary>
        public DataTable GetPrinterCountbySubnets(int policyId)
        {
            DataTable dt = new DataTable();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printer_GetPrinterCountbySubnets]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@policyId", System.Data.SqlDbType.Int).Value = policyId;

                cmd.Connection.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
        }
        /// <summary>
        /// When isHubDevice is true, hubDeviceId is still sent as given. Its meaning for a hub is
        /// decided by the procedure.
        /// </summary>
        public void SetHubandSpokes(int policyId, int printerId, bool isHubDevice, int hubDeviceId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[PrinterUpgradePolicyPrinters_SetHubAndSpokes]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@policyId", SqlDbType.Int).Value = policyId;
            cmd.Parameters.Add("@printerId", SqlDbType.Int).Value = printerId;
            cmd.Parameters.Add("@isHubDevice", SqlDbType.Bit).Value = isHubDevice;
            cmd.Parameters.Add("@hubDeviceId", SqlDbType.Int).Value = hubDeviceId;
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
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
        }
        /// <summary>
        /// printerIds is passed through as a VarChar string, so the caller must already have
        /// formatted it, for example as a comma-joined list like the group ids above. The result
        /// holds the ids of printers the procedure reports as hubs.
        /// </summary>
        public List<int> GetExistingHubs(int policyId, string printerIds)
        {
            List<int> printerList = new List<int>();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[PrinterUpgradePolicyPrinters_GetExistingHubs]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@policyId", System.Data.SqlDbType.Int).Value = policyId;
                cmd.Parameters.Add("@printerIds", System.Data.SqlDbType.VarChar).Value = printerIds;
                cmd.Connection.Open();
                // No CloseConnection is used here, so the finally block is what closes the
                // connection.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        printerList.Add(Convert.ToInt32(rdr["pupp_printerID"].ToString()));
                    }
                }
                return printerList;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        public long GetDeviceStatusByPrinterID(int printerId)
        {
            // -1 is returned when the procedure yields no row. With several rows, the last one
            // wins.
            long status = -1;

            SqlConnection sqlConn = new SqlConnection(_dsn);
            SqlCommand cmd = new SqlCommand("printer_GetDeviceStatusByPrinterID", sqlConn);

            cmd.Parameters.AddWithValue("@p_printerID", printerId);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                
                while (dr.Read())
                {
                    // GetInt64 requires column 0 to be a bigint. An int column or a NULL value
                    // throws.
                    status = dr.GetInt64(0);
                }
            }

            return status;
        }
        public List<ListItem> GetModelFamilies()
        {
            List<ListItem> modelFamilyList = new List<ListItem>();

            SqlConnection sqlConn = new SqlConnection(_dsn);
            SqlCommand cmd = new SqlCommand("PrinterUpgradeModelFamily_Get", sqlConn);

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                while (dr.Read())
                {
                    // ListItem is built from the display name first and the id second.
                    modelFamilyList.Add(new ListItem(Convert.ToString(dr["pumf_modelFamilyName"]), Convert.ToInt32(dr["pumf_id"])));
                }
            }

            return modelFamilyList;
        }
        public List<int> GetModelFamiliesByPolicyId(int policyId)
        {
            List<int> modelFamiliesList = new List<int>();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[PrinterUpgradePolicyModelFamily_GetByPolicy]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@policyId", System.Data.SqlDbType.Int).Value = policyId;
                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        modelFamiliesList.Add(Convert.ToInt32(rdr["pupmf_pumfID"].ToString()));
                    }
                }
                return modelFamiliesList;
            }
            catch (Exception e)
            {
                throw e;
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
        /// This inserts one model family link per call. DeleteModelFamilyByPolicyId clears them all
        /// for the policy.
        /// </summary>
        public void SavePolicyModelFamilies(int policyId, int modelFamilyId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[PrinterUpgradePolicyModelFamily_Insert]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@pupmf_pufpID", SqlDbType.Int).Value = policyId;
            cmd.Parameters.Add("@pupmf_pumfID", SqlDbType.Int).Value = modelFamilyId;  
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
        public void DeleteModelFamilyByPolicyId(int policyId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[PrinterUpgradePolicyModelFamily_Delete]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@pupmf_pufpID", SqlDbType.Int).Value = policyId;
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

        public void UpdatePrinterFirmwareLevelForPrinter(int PrinterId, string FirmwareLevel)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[Printer_UpdateFirmwareLevel]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_printerID", SqlDbType.Int).Value = PrinterId;
            cmd.Parameters.Add("@p_firmware", SqlDbType.NVarChar).Value = FirmwareLevel;  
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
        /// The printer is identified by IP address, not by id. The returned value is the firmware
        /// level read back from the procedure.
        /// </summary>
        public string UpdatePrinterFirmwareLevelFromDiscoveryData(string PrinterIP)
        {
            string result = string.Empty;
            
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printer_UpdateFirmwareLevelFromDiscoveryData]";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_printerIP", SqlDbType.VarChar).Value = PrinterIP;  
            cmd.Connection.Open();
            try
            {
                // The procedure runs twice, once here without reading anything and again below to
                // read the result. Any update it performs therefore happens twice.
                cmd.ExecuteNonQuery();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // The last row's p_firmware value wins. The method returns an empty string
                        // when no row comes back.
                        result = Convert.ToString(rdr["p_firmware"]);
                    }
                }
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

            return result;
        }

        public IList<Printer> GetNoncompliantDevicesByPolicyId(int policyId)
        {
            IList<Printer> printers = new List<Printer>();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerUpgrade_GetAllNonCompliant]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@policyID", System.Data.SqlDbType.Int).Value = policyId;

                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    
                    while (rdr.Read())
                    {
                        Printer model = new Printer();

                        // A NULL PrinterID would throw here, while the text columns become "" when
                        // NULL.
                        model.PrinterId = Convert.ToInt32(rdr["PrinterID"].ToString());
                        model.IPAddress = rdr["IPAddress"].ToString();
                        model.FirmwareLevel = rdr["FirmwareLevel"].ToString();
                        model.PrinterModel = rdr["PrinterModel"].ToString();

                        printers.Add(model);
                    }
                }

                return printers;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public bool IsFirmwareUpgradeRemoteEnabled(int printerID)
        {
            bool fwolEnabled = false;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printer_FirmwareUpgradeRemoteEnabled]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@printerID", SqlDbType.Int).Value = printerID;
                
                cmd.Connection.Open();

                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // GetInt32 requires an int column. Any positive value on any row sets the
                        // flag, and a missing row leaves it false.
                        if (reader.GetInt32(reader.GetOrdinal("p2_firmWareUpgradeEnabled")) > 0)
                            fwolEnabled = true;
                    }
                    
                }
                return fwolEnabled;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
    }
}
