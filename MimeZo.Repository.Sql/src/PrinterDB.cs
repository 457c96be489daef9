using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.Models;
using Model = MimeZo.Models;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Printer and group queries used by the certificate and group screens.
    /// </summary>
    public class PrinterDB : IPrinterDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public PrinterDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public List<Model.Printers> GetPrinters(List<int> groups)
        {
            List<Model.Printers> list = new List<Model.Printers>();

            string strGroup = "";

            // As elsewhere, if group 3 is present the procedure gets an empty group list instead
            // of the IDs.
            if (!groups.Contains(3))
            {
                foreach (int grpId in groups)
                {
                    strGroup = strGroup + grpId.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(strGroup))
            {
                strGroup = strGroup.Remove(strGroup.Length - 1, 1);
            }

            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(_dsn);
                try
                {
                    // First create the command object and open the connection
                    cmd.CommandText = "[GetPrintersByGroups]";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@groupIds", SqlDbType.NVarChar).Value = strGroup;

                    // Connection is opened here
                    cmd.Connection.Open();

                    // finally execute it all.  Note when we execute with the DataReader we need to mark as closed else we will get error from sql
                    // as connection is already open and will try to reopen again and will return an error
                    using (SqlDataReader sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (sdr.Read())
                        {
                            Model.Printers printer = new Model.Printers();

                            printer.PrinterId = Convert.ToInt32(sdr["p_printerID"].ToString());
                            printer.PrinterModel = sdr["p_model"].ToString();
                            printer.SerialNumber = sdr["p_serialNumber"].ToString();
                            printer.Managed = Convert.ToBoolean(sdr["p_managed"].ToString());
                            printer.IPAddress = Convert.ToString(sdr["p_ipAddress"].ToString());
                            printer.PrinterStatus = Convert.ToString(sdr["p_statusStringID"]);
                            printer.PrinterStatusIcon = sdr["p_icon"].ToString();
                            printer.PrinterType = Convert.ToInt32(sdr["p_type"].ToString());
                            printer.DNSName = sdr["p_dnsName"].ToString();
                            printer.MACAddress = sdr["p_macAddress"].ToString();
                            // Nullable certificate columns are checked for DBNull first, because
                            // Convert on DBNull.ToString() would get "" and throw a
                            // FormatException. When a column is NULL, the model property keeps its
                            // default.
                            if (sdr["p_LastCertificateOperation"] != DBNull.Value)
                                printer.LastCertificateOperationType = Convert.ToInt32(sdr["p_LastCertificateOperation"].ToString());
                            if (sdr["p_HttpsConfigured"] != DBNull.Value)
                                printer.HttpConfigured = Convert.ToInt32(sdr["p_HttpsConfigured"].ToString());
                            // Convert.ToString turns a NULL certificate name into an empty string,
                            // so no check is needed.
                            printer.CertificateName = Convert.ToString(sdr["p_HttpCertificateName"]);
                            if (sdr["p_Last802Dot1xCertificateOperation"] != DBNull.Value)
                                printer.Last802Dot1xCertificateOperationType = Convert.ToInt32(sdr["p_Last802Dot1xCertificateOperation"].ToString());
                            if (sdr["p_802Dot1xConfigured"] != DBNull.Value)
                                printer.Configured802Dot1x = Convert.ToInt32(sdr["p_802Dot1xConfigured"].ToString());
                            printer.CertificateName802Dot1x = Convert.ToString(sdr["p_802Dot1xCertificateName"]);
                            if (sdr["p_HttpsCertificateExpiratrion"] != DBNull.Value)
                                printer.HttpCertificateExpiration = Convert.ToDateTime(sdr["p_HttpsCertificateExpiratrion"].ToString());
                            if (sdr["p_802Dot1xCertificateExpiratrion"] != DBNull.Value)
                                printer.CertificateExpiration802Dot1x = Convert.ToDateTime(sdr["p_802Dot1xCertificateExpiratrion"].ToString());

                            list.Add(printer);
                        }
                    }

                    return list;
                }
                catch (ArgumentNullException ex)
                {
                    throw ex;
                }
                catch (ArgumentException ex)
                {
                    throw ex;
                }
                catch (ObjectDisposedException ex)
                {
                    throw ex;
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
                catch (InvalidOperationException ex)
                {
                    throw ex;
                }
                catch (InvalidCastException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The caller must dispose the returned reader; CloseConnection ties the connection's
        /// lifetime to it. If ExecuteReader throws, the opened connection is not closed here.
        /// </summary>
        public IDataReader GetSelectedPrintersByTaksId(int taskId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                // First create the command object and open the connection
                cmd.CommandText = "[Certificate_GetSelectedPrintersByTaksId]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@taskID", SqlDbType.Int).Value = taskId;

                // Connection is opened here
                cmd.Connection.Open();

                // finally execute it all. Note that CloseConnection is specified to ensure the connection is closed when the reader is closed.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
        }

        public DataTable getAllCustomGroupsDT()
        {
            SqlConnection conn;
            conn = new SqlConnection (_dsn);
            SqlCommand cmd;
            // SqlDataAdapter.Fill opens and closes the connection itself when it finds it closed,
            // so the finally check normally finds it already closed.
            cmd = new SqlCommand ("group_GetAllCustomGroups", conn) ;
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            DataTable dt = new DataTable();

            try
            {
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                throw ex;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns true only when the procedure returns no rows for the group. An empty session ID
        /// is passed because the procedure requires the parameter.
        /// </summary>
        public bool IsEmptyGroup(int groupid)
        {
            SqlCommand cmd = new SqlCommand();
            bool result = false;

            try
            {
                cmd.Connection = new SqlConnection(_dsn);
                cmd.CommandText = "[printer_GetPrintersForGroup1]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@i_g_groupID", SqlDbType.Int).Value = groupid;
                cmd.Parameters.Add("@sessionID", SqlDbType.VarChar).Value = string.Empty;
                cmd.Connection.Open();

                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    if (!sdr.HasRows)
                    {
                        result = true;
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
    }
}
