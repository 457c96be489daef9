using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.Models;
using Model= MimeZo.Models;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Data access for the show-passwords page: printer lists by group, and reading and writing
    /// device admin passwords through stored procedures.
    /// </summary>
    public class ShowPasswordsDB : IShowPasswordsDB
    {
        private string _dsn;
        XSqlHelper XDbSqlHelper;

        public ShowPasswordsDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public List<Model.Printer> GetPrinters(List<int> groups)
        {
            List<Model.Printer> list = new List<Model.Printer>();

            string strGroup = "";

            // If group 3 is in the list, no IDs are sent at all and the procedure gets an empty
            // string, so group 3 overrides every other group passed with it.
            if (!groups.Contains(3))
            {
                foreach (int grpId in groups)
                {
                    strGroup = strGroup + grpId.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(strGroup))
            {
                // Drops the trailing comma left by the loop, so groups 1, 5 and 7 are sent as
                // "1,5,7". An empty list, or one holding 3, stays "".
                strGroup = strGroup.Remove(strGroup.Length - 1, 1);
            }

             using (SqlCommand cmd = new SqlCommand())
             {
                 // The connection is kept in a local so the finally block can dispose it even when
                 // Open or ExecuteReader throws.
                 SqlConnection conn = cmd.Connection = new SqlConnection(_dsn);
                 try
                 {
                     // First create the command object and open the connection
                     cmd.CommandText = "[printer_GetPrintersByGroupsForShowPasswords]";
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
                             Model.Printer p = new Model.Printer();

                             // Each Convert call throws if its column is NULL or not numeric or
                             // boolean, and that aborts the whole list rather than skipping the
                             // row.
                             p.PrinterId= Convert.ToInt32(sdr["p_printerID"].ToString());
                             p.PrinterModel = sdr["p_model"].ToString ();
                             p.SerialNumber = sdr["p_serialNumber"].ToString ();
                             p.DNSName = sdr["p_dnsName"].ToString ();
                             p.Managed = Convert.ToBoolean(sdr["p_managed"].ToString ());
                             p.IPAddress = Convert.ToString(sdr["p_ipAddress"].ToString());
                             p.FirmwareLevel = Convert.ToString(sdr["p_firmware"]);
                             p.PrinterStatus = Convert.ToString(sdr["p_statusStringID"]);
                             p.PrinterStatusIcon = sdr["p_icon"].ToString ();
                             p.PrinterType = Convert.ToInt32(sdr["p_type"].ToString ());
                             p.MACAddress = sdr["p_macAddress"].ToString ();

                             list.Add(p);
                         }
                     }

                     return list;
                 }
                 catch (Exception ex)
                 {
                     throw ex;
                 }
                 finally
                 {
                     if (conn != null) conn.Dispose();
                 }
             }
        }

        /// <summary>
        /// Returns the stored admin password for an IP address. It returns an empty string when
        /// there is no row, when the column is NULL, or when any of the listed exceptions is
        /// raised, so callers cannot tell a failure from a missing password.
        /// </summary>
        public string GetCodeWord(string ipAddress)
        {
            string codeword = "";
             try
             {
                 using (SqlConnection conn = new SqlConnection(_dsn))
                 using (SqlCommand cmd = new SqlCommand("PrinterAdmin_GetPasswordByIP", conn))
                 {
                     cmd.CommandType = CommandType.StoredProcedure;
                     cmd.Parameters.Add("@PrinterIP", SqlDbType.VarChar).Value = ipAddress;
                     cmd.Connection.Open();

                     using (SqlDataReader sdr = cmd.ExecuteReader())
                     {
                         // Only the first row counts; any further matches for the same IP are
                         // ignored.
                         if (sdr.Read() == true)
                         {
                             if (sdr["AdminPassword"] != DBNull.Value)
                             {
                                 codeword = sdr["AdminPassword"].ToString();
                             }

                         }
                     }
                     cmd.Connection.Close();
                 }

                 return codeword;
             }
             catch (ObjectDisposedException)
             {
                 return codeword;
             }
             catch (FormatException)
             {
                 return codeword;
             }
             catch (OverflowException)
             {
                 return codeword;
             }
             catch (System.IO.IOException)
             {
                 return codeword;
             }
             catch (System.InvalidOperationException)
             {
                 return codeword;
             }
             catch (SqlException)
             {
                 return codeword;
             }
             catch (System.Configuration.ConfigurationException)
             {
                 return codeword;
             }
            catch (ArgumentException)
             {
                 return codeword;
             }
        }

        public string SetCodeWord(ShowPasswords sPW)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[PrinterAdmin_SetPasswordByIP]";
            cmd.CommandType = CommandType.StoredProcedure;
            // Null fields are sent as empty strings, never as DBNull, so the procedure always
            // receives a value for each parameter.
            cmd.Parameters.Add("@AdminUserName", SqlDbType.NVarChar).Value = (sPW.UserName == null? string.Empty: sPW.UserName);
            cmd.Parameters.Add("@Password", SqlDbType.NVarChar).Value = (sPW.Password == null ? string.Empty : sPW.Password);
            cmd.Parameters.Add("@MacAddress", SqlDbType.NVarChar).Value = (sPW.PrinterMACAddress == null ? string.Empty : sPW.PrinterMACAddress);
            cmd.Parameters.Add("@SerialNumber", SqlDbType.NVarChar).Value = (sPW.PrinterSerialNumber == null ? string.Empty : sPW.PrinterSerialNumber);
            // The output size of 200 caps the result text; anything longer written by the
            // procedure is truncated.
            SqlParameter paramResult = new SqlParameter("@RESULT", SqlDbType.VarChar, 200, "Result");
            paramResult.Direction = ParameterDirection.Output;
            paramResult.Value = "";
            cmd.Parameters.Add(paramResult);

            // Open sits outside the try, so a failed open throws without running the finally
            // block.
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
            return paramResult.Value.ToString(); ;

        }

        /// <summary>
        /// Takes a preformatted ID list string and passes it to the procedure unchanged.
        /// </summary>
        public List<Model.Printer> getPrintersByPrinterIDList(string printerIDList)
        {
            List<Model.Printer> list = new List<Model.Printer>();

            // Rejects any list longer than 3800 characters before touching the database. The
            // length is not checked for null, so a null argument throws NullReferenceException
            // here.
            if (printerIDList.Length > 3800)
            {
                throw new ArgumentException("printerIDList argument cannot be greater than 3800 characters.");
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                // First create the command object and open the connection
                cmd.CommandText = "[printer_GetByPrinterIDList]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@printerIDList", SqlDbType.VarChar).Value = printerIDList;

                // Connection is opened here
                cmd.Connection.Open();

                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        Model.Printer p = new Model.Printer();

                        p.PrinterId = Convert.ToInt32(sdr["p_printerID"].ToString());
                        p.PrinterModel = sdr["p_model"].ToString();
                        p.SerialNumber = sdr["p_serialNumber"].ToString();
                        p.DNSName = sdr["p_dnsName"].ToString();
                        p.IPAddress = Convert.ToString(sdr["p_ipAddress"].ToString());
                        p.MACAddress = sdr["p_macAddress"].ToString();

                        list.Add(p);
                    }
                }

                return list;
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

    }
}
