using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CommandType = System.Data.CommandType;

namespace Obrefen.CWW.CWWLib.Sql
{
    internal class DeviceAlertsDB : BaseDB, IDeviceAlertsDB
    {
        public DeviceAlertsDB(string Dsn) : base(Dsn) {}

        public bool addDeviceAlerts(int intPrinterID, ulong intAlertTime, int intAlertIndex, int intAlertSeverityLevel,
            int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, DateTime datAlertDate, DateTime datPollDate)
        {
            SqlConnection conn = new SqlConnection(this.Dsn);
            SqlCommand cmd = new SqlCommand("printerAlert_Insert", conn);
            cmd.Parameters.Add("@pa_printerID", intPrinterID);
            cmd.Parameters.Add("@pa_time", (long) intAlertTime);
            cmd.Parameters.Add("@pa_index", intAlertIndex);
            cmd.Parameters.Add("@pa_severityLevel", intAlertSeverityLevel);
            cmd.Parameters.Add("@pa_code", intAlertCode);
            cmd.Parameters.Add("@pa_subUnit", intSubUnit);
            cmd.Parameters.Add("@pa_subUnitIndex", intSubUnitIndex);
            cmd.Parameters.Add("@pa_subUnitLocation", intSubUnitLocation);
            cmd.Parameters.Add("@pa_trainingLevel", intTrainingLevel);
            cmd.Parameters.Add("@pa_description", strAlertDescription);
            cmd.Parameters.Add("@pa_alertDate", datAlertDate);
            cmd.Parameters.Add("@pa_pollDate", datPollDate);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }

        public IList<PrinterAlerts> getDeviceAlertsByPrinterID(int intPrinterID)
        {
            IList<PrinterAlerts> palerts = null;
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand("printerAlert_GetPrinterAlertsByPrinterID", conn);

                cmd.Parameters.Add("@pa_printerID", intPrinterID);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    palerts = new List<PrinterAlerts>();

                    while (rdr.Read())
                    {
                        PrinterAlerts pal = new PrinterAlerts();
                        pal.PrinterID = System.Convert.ToInt32(rdr["pa_printerID"]);
                        pal.Time = System.Convert.ToInt64(rdr["pa_time"]);
                        pal.Index = System.Convert.ToInt32(rdr["pa_index"]);
                        pal.SeverityLevel = System.Convert.ToInt32(rdr["pa_severityLevel"]);
                        pal.Code = System.Convert.ToInt32(rdr["pa_code"]);
                        pal.SubUnit = System.Convert.ToInt32(rdr["pa_subUnit"]);
                        pal.SubUnitIndex = System.Convert.ToInt32(rdr["pa_subUnitIndex"]);
                        pal.SubUnitLocation = System.Convert.ToInt32(rdr["pa_subUnitLocation"]);
                        pal.TrainingLevel = System.Convert.ToInt32(rdr["pa_trainingLevel"]);
                        pal.Description = System.Convert.ToString(rdr["pa_description"]);
                        pal.AlertDate = System.Convert.ToDateTime(rdr["pa_alertDate"]);
                        pal.PollDate = System.Convert.ToDateTime(rdr["pa_pollDate"]);

                        palerts.Add(pal);
                    }
                }
            }

            return palerts;
        }

        public DataSet getDeviceAlertsByPrinterIDDS(int intPrinterID)
        {
            SqlConnection conn = new SqlConnection(this.Dsn);

            // Prepare the command to read the alerts of a printer from the database
            SqlCommand cmd = new SqlCommand("printerAlert_GetPrinterAlertsByPrinterID", conn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@pa_printerID", intPrinterID);

            // Prepare a SQL Data Adapter
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd; // Establish SelectCommand for Data Adapter

            // Open a Connection to the database
            conn.Open();

            DataSet ds = new DataSet();

            // Tell the Data Adapter to fill the DataSet
            da.Fill(ds, "Alerts");

            // Close the Connection
            conn.Close();

            return ds;
        }



        public DataSet getDeviceAlertsDataSetByPrinterID(int intPrinterID)
        {
            SqlConnection conn = new SqlConnection(this.Dsn);

            string strcmd = @"SELECT pa_time, pa_severityLevel, pa_code, pa_subUnit, pa_subUnitIndex, pa_subUnitLocation, pa_trainingLevel, CONVERT(nvarchar, pa_alertDate) as pa_alertDate" +
            " FROM [printerAlert] WHERE pa_printerID = " + intPrinterID.ToString() + " ORDER BY [printerAlert].pa_alertDate";

            SqlCommand cmd = new SqlCommand(strcmd, conn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.Text;

            SqlDataAdapter da = new SqlDataAdapter(cmd);

            DataSet ds = new DataSet();

            try
            {
                da.Fill(ds, "printerAlert");
            }
            catch (System.Threading.ThreadAbortException e)
            {
                throw e;
            }
            catch (Exception)
            {
                // Close the Connection if there's an error
                conn.Close();
                throw;
            }
            finally
            {
                // Close the Connection
                conn.Close();
            }

            return ds;
        }

        public void DeleteAllSyntheticAlertRulesSqlLookup()
        {
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("DELETE SyntheticAlertRulesSqlLookup", conn);
                cmd.ExecuteNonQuery();
            }
        }

        public void Insert(SyntheticAlertRulesSqlLookup[] synAlerts)
        {
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                conn.Open();
                foreach (SyntheticAlertRulesSqlLookup synAlert in synAlerts)
                {
                    Insert(synAlert, conn);
                }
            }
        }

        private void Insert(SyntheticAlertRulesSqlLookup synAlert, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO SyntheticAlertRulesSqlLookup VALUES(@RuleID, @RuleLang, @RuleSql, @RuleBitValue, @Comment)", conn);
            cmd.Parameters.AddWithValue("@RuleID", synAlert.RuleID);
            cmd.Parameters.AddWithValue("@RuleLang", synAlert.RuleLang);
            cmd.Parameters.AddWithValue("@RuleSql", synAlert.RuleSql);
            cmd.Parameters.AddWithValue("@RuleBitValue", synAlert.RuleBitValue);
            cmd.Parameters.AddWithValue("@Comment", synAlert.Comment);
            cmd.ExecuteNonQuery();
        }




        /**************************************************************************
        * function Name :  deleteDeviceAlerts
        * Description :      This method deletes existing device alerts in the printerAlert
                             table based on the printerID key
        *
        **************************************************************************/
        public bool deleteDeviceAlerts(int intPrinterID)
        {
            SqlConnection conn = new SqlConnection(this.Dsn);
            SqlCommand cmd = new SqlCommand("printerAlert_DeleteByPrinterID", conn);

            cmd.Parameters.Add("@pa_printerID", intPrinterID);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();

            return true;
        }

        /**************************************************************************
         * function Name :  GetTriggeredAlertSuppliesStatusBits
         * Description :      This method will fetch the details of any triggered synthetic supplies alerts
                                for the given printerID.
                              A single long value which is a concatenation of all triggered alerts is returned
         * Parameters :  PrinterID  required  input
         *
         * Return :   alerts or zero
         *
         **************************************************************************/
        public long GetTriggeredAlertSuppliesStatusBits(int PrinterID)
        {
            long suppliesStatusAlertBits = 0;

            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("SyntheticAlerts_Get", conn);

                cmd.Parameters.Add("@PrinterID", PrinterID);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                conn.Open();

                using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    if (rdr.HasRows)
                    {
                        rdr.Read();
                        suppliesStatusAlertBits = rdr.GetInt64(0);
                    }
                }
            }

            return suppliesStatusAlertBits;
        }


        /**************************************************************************
        * function Name :  getDeviceAlertsByPrinterIDAndAlertFilterExpression
        * Description :      This method gets device alerts by printerID using a 
        *                    Filter Expression.
        *
        **************************************************************************/
        public IDataReader getDeviceAlertsByPrinterIDAndAlertFilterExpression(int intPrinterID, string strAlertFilterExpression)
        {
            IDataReader rdr;
            string sql;

            // Create SQL SELECT String using the Filter
            // Expression and PrinterID
            sql = "SELECT * FROM [printerAlert] WHERE ";
            sql = sql + "pa_printerID = " + intPrinterID.ToString() + " AND " + strAlertFilterExpression;

            // Setup Parameters and Setup Command Object
            // Execute the command
            rdr = SqlUtils.GetSQLDataReader(this.Dsn, CommandType.Text, sql);

            // Return data reader
            return rdr;
        }

        #region METHODS

        /// <summary>
        /// Get DeviceAlertType LanguageEnum
        /// </summary>
        /// <param name="code">Code.</param>
        public string GetDeviceAlertTypeLanguageEnum(int code)
        {
            return (string)SqlUtils.ExecuteScaler(Dsn, System.Data.CommandType.Text,
                   "Select langEnum FROM [PrtAlertCode] where " +
                   "( " + "[PrtAlertCode].[prtAlertCode] = " + code + ")");
        }


        #endregion
    }
}
