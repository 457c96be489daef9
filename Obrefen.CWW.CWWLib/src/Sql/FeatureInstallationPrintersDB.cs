using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for the per-printer rows of a feature installation, keyed by fis_id and
    /// p_printerID; every call opens and closes its own connection.
    /// </summary>
    class FeatureInstallationPrintersDB : BaseDB, IFeatureInstallationPrintersDB
    {
        [Obsolete("Don't use FeatureInstallationPrintersDB( GS.Dsn ); use FeatureInstallationPrintersDB( string Dsn ) instead")]
        public FeatureInstallationPrintersDB()
        {
        }

		public FeatureInstallationPrintersDB(string Dsn) : base(Dsn)
		{  }
        /// <summary>
        /// Adds one printer row to an installation through the FeatureInstallationPrinters_Insert
        /// procedure, with the given starting send status.
        /// </summary>
        public void addPrinter(int fis_id, int p_printerID, int fip_sendStatus)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationPrinters_Insert");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.Parameters.AddWithValue("@p_printerID", p_printerID);
                comm.Parameters.AddWithValue("@fip_sendStatus", fip_sendStatus);
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the send status of one printer in one installation. If no row matches the pair,
        /// nothing changes and no error is raised.
        /// </summary>
        public void setPrinterStatus(int fis_id, int p_printerID, int fip_sendStatus)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("UPDATE [dbo].[FeatureInstallationPrinters] SET [fip_sendStatus] = @fip_sendStatus WHERE [fis_id] = @fis_id AND [p_printerID] = @p_printerID");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.Parameters.AddWithValue("@p_printerID", p_printerID);
                comm.Parameters.AddWithValue("@fip_sendStatus", fip_sendStatus);
                comm.Connection = conn;
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.Text;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
        /// <summary>
        /// Returns the printer IDs listed for an installation, in the order the server returns
        /// them. The list is empty when no rows match.
        /// </summary>
        public List<int> getPrinterListById(int fis_id)
        {
            List<int> printerIdList = new List<int>();
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("SELECT [p_printerID] FROM [dbo].[FeatureInstallationPrinters] WHERE [fis_id] = @fis_id");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.Connection = conn;
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.Text;
                comm.Connection.Open();
                using (IDataReader reader = comm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        printerIdList.Add(reader.GetInt32(0));
                    }
                }
                comm.Connection.Close();
            }
            return printerIdList;
        }
        /// <summary>
        /// Maps each printer IP address to its send status for an installation. Dictionary.Add
        /// throws ArgumentException if two rows share an IP address.
        /// </summary>
        public Dictionary<string, int> getPrinterIP_Stat_ById(int fis_id)
        {
            Dictionary<string, int> printerIPDictionary = new Dictionary<string, int>();

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                DataTable result = new DataTable();
                
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter())
                {
                    System.Data.SqlClient.SqlCommand query = new System.Data.SqlClient.SqlCommand("SELECT P.p_ipAddress,F.fip_sendStatus FROM [dbo].[FeatureInstallationPrinters] F JOIN [Printer] P ON F.[p_printerID]=P.[p_printerID] WHERE F.[fis_id] = @fisId");
                    // The adapter uses this separate connection, not conn. Fill opens and closes
                    // it by itself because it is not open beforehand.
                    query.Connection = new SqlConnection(Dsn);
                    da.SelectCommand = query;
                    // The ID goes in as a string, so SQL Server converts it when comparing it with
                    // fis_id.
                    da.SelectCommand.Parameters.AddWithValue("@fisId", fis_id.ToString());
                    da.Fill(result);
                }
                foreach (DataRow r in result.Rows)
                {
                    printerIPDictionary.Add(r[0].ToString(), Convert.ToInt32(r[1]));
                }
                return printerIPDictionary;
            }
        }
        /// <summary>
        /// Returns 0 when no row matches, so a missing row reads the same as a stored status of 0.
        /// </summary>
        public int getPrinterFileSendStat(int fis_id, int p_printerID)
        {
            int sendStatus = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("SELECT fip_sendStatus FROM [dbo].[FeatureInstallationPrinters] WHERE fis_id=@fis_id AND p_printerID=@p_printerID");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.Parameters.AddWithValue("@p_printerID", p_printerID);
                comm.Connection = conn;
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.Text;
                comm.Connection.Open();
                using (IDataReader reader = comm.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        sendStatus = reader.GetInt32(0);
                    }
                }
                comm.Connection.Close();
            }
            return sendStatus;
        }
        /// <summary>
        /// Counts the printers whose status is above zero. Any positive status counts as done here.
        /// </summary>
        public int getCompletedPrinters(int fis_id)
        {
            int completedPrinters = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("SELECT COUNT (*) FROM [dbo].[FeatureInstallationPrinters] WHERE fis_id=@fis_id AND fip_sendStatus>0");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.Text;
                comm.Connection = conn;
                comm.Connection.Open();
                using (IDataReader reader = comm.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        completedPrinters = reader.GetInt32(0);
                    }
                }
                comm.Connection.Close();
            }
            return completedPrinters;
        }
        /// <summary>
        /// These three removals call the same FeatureInstallationPrinters_Delete procedure. Each
        /// passes only one filter parameter, and the procedure decides what the other two mean.
        /// </summary>
        public void removePrinterBySettingId(int fis_id)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationPrinters_Delete");
                comm.Parameters.AddWithValue("@fis_id", fis_id);
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
        public void removePrinterByPrinterId(int p_printerID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationPrinters_Delete");
                comm.Parameters.AddWithValue("@p_printerID", p_printerID);

                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
        public void removePrinterByStatus(int fip_sendStatus)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand("FeatureInstallationPrinters_Delete");
                comm.Parameters.AddWithValue("@fip_sendStatus", fip_sendStatus);
                comm.CommandTimeout = 90;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Connection = conn;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
    }

}
