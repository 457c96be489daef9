using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	class PrintControlActivityLogDB : BaseDB, IPrintControlActivityLogDB
	{
        public PrintControlActivityLogDB(string Dsn) : base(Dsn) { }

        /// <summary>
        /// Returns the first column of every row, boxed, in an untyped list; the list is empty when
        /// the log is empty.
        /// </summary>
        public ArrayList GetAllEntryIDs()
        {
            SqlConnection connection = new SqlConnection(this.Dsn);
            SqlCommand command = new SqlCommand("PrintControlActivityLog_GetAllIDs", connection);
            command.CommandTimeout = 30;
            command.CommandType = CommandType.StoredProcedure;

            command.Connection.Open();

            ArrayList lst = new ArrayList();

            try
            {
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        lst.Add(reader[0]);
                    }
                }
            }
            finally
            {
                command.Connection.Close();
            }

            return lst;
        }

        public void ClearEntries()
        {
            SqlConnection connection = new SqlConnection(this.Dsn);
            SqlCommand command = new SqlCommand("PrintControlActivityLog_Clear", connection);
            command.CommandTimeout = 30;
            command.CommandType = CommandType.StoredProcedure;

            command.Connection.Open();

            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                command.Connection.Close();
            }
        }

        /// <summary>
        /// Uses a longer timeout of 300 seconds than the other log calls, to allow for a large
        /// delete by date.
        /// </summary>
        public void ClearEntriesByDate(DateTime dateTime)
        {
            SqlConnection connection = new SqlConnection(this.Dsn);
            SqlCommand command = new SqlCommand("PrintControlActivityLog_ClearByDate", connection);
            command.Parameters.Add("@ResponseTime", dateTime);
            command.CommandTimeout = 300;
            command.CommandType = CommandType.StoredProcedure;

            command.Connection.Open();

            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                command.Connection.Close();
            }
        }

        /// <summary>
        /// Returns null when no row has this ID. The ID set on the result is the argument passed
        /// in, not a value read back from the row.
        /// </summary>
        public PrintControlActivityLogEntryData GetEntryData(Guid ID)
        {
            PrintControlActivityLogEntryData data = null;

            SqlDataReader dataReader = null;

            try
            {
                SqlParameter idPar = new SqlParameter("@ID", ID);

                dataReader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "PrintControlActivityLog_GetEntry", idPar);

                if (dataReader.Read())
                {
                    // instaniate
                    data = new PrintControlActivityLogEntryData();

                    // now fill
                    data.PrintControlActivityLogEntryID = ID;

                    data.UserName = dataReader.GetString(dataReader.GetOrdinal("UserName"));

                    data.ResponseTime = dataReader.GetDateTime(dataReader.GetOrdinal("ResponseTime"));

                    data.MessageType = (PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType)dataReader.GetByte(dataReader.GetOrdinal("MessageType"));

                    data.DocumentName = dataReader.GetString(dataReader.GetOrdinal("DocumentName"));

                    data.PrinterName = dataReader.GetString(dataReader.GetOrdinal("PrinterName"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ServerName")))
                        data.ServerName = dataReader.GetString(dataReader.GetOrdinal("ServerName"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ClientMachine")))
                        data.ClientMachine = dataReader.GetString(dataReader.GetOrdinal("ClientMachine"));

                    // ChargebackPriceSet follows only the main price column. The black and colour
                    // prices may stay at their defaults even when the flag is set.
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ChargebackPrice")))
                    {
                        data.ChargebackPrice = dataReader.GetDouble(dataReader.GetOrdinal("ChargebackPrice"));
                        data.ChargebackPriceSet = true;
                    }

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ChargebackPriceBlack")))
                    {
                        data.ChargebackPriceBlack = dataReader.GetDouble(dataReader.GetOrdinal("ChargebackPriceBlack"));
                    }

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ChargebackPriceColor")))
                    {
                        data.ChargebackPriceColor = dataReader.GetDouble(dataReader.GetOrdinal("ChargebackPriceColor"));
                    }

                    data.Impressions = dataReader.GetInt32(dataReader.GetOrdinal("Impressions"));

                    data.ColorMode = (PrintControlRuleColorData.PrintControlRuleColorMode)dataReader.GetByte(dataReader.GetOrdinal("ColorMode"));

                    data.OneSided = dataReader.GetBoolean(dataReader.GetOrdinal("OneSided"));

                    data.Message = dataReader.GetString(dataReader.GetOrdinal("Message"));

                    data.PrintPolicyPlan = dataReader.GetString(dataReader.GetOrdinal("PrintPolicyPlan"));

                    data.PrintControlRules = dataReader.GetString(dataReader.GetOrdinal("PrintControlRules"));

                    // GetSqlString reports NULL without throwing, so these three columns come back
                    // as empty strings when they are NULL.
                    data.MessageBehavior = (dataReader.GetSqlString(dataReader.GetOrdinal("MessageBehavior")).IsNull) ? String.Empty : dataReader.GetString(dataReader.GetOrdinal("MessageBehavior"));

                    data.Action = (dataReader.GetSqlString(dataReader.GetOrdinal("Action")).IsNull) ? String.Empty : dataReader.GetString(dataReader.GetOrdinal("Action"));

                    data.ClientNotification = (dataReader.GetSqlString(dataReader.GetOrdinal("ClientNotification")).IsNull) ? String.Empty : dataReader.GetString(dataReader.GetOrdinal("ClientNotification"));
                }

                // A second row for the same ID is treated as a data error. The reader is still
                // closed by the finally block.
                if (dataReader.Read())
                    throw new ArgumentException("Error: more than one entry in PrintControlActivityLog with the same ID");
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }

            return data;
        }

        /// <summary>
        /// The caller supplies the entry ID, and the same value is returned. Nothing is read back
        /// from the database.
        /// </summary>
        public Guid AddEntry(PrintControlActivityLogEntryData data)
        {
            SqlConnection connection = new SqlConnection(this.Dsn);

            SqlCommand command = new SqlCommand("PrintControlActivityLog_AddEntry", connection);

            command.Parameters.Add("@UserName", (SqlString)data.UserName);
            command.Parameters.Add("@ResponseTime", (SqlDateTime)data.ResponseTime);
            command.Parameters.Add("@MessageType", data.MessageType);
            command.Parameters.Add("@DocumentName", (SqlString)data.DocumentName);
            command.Parameters.Add("@PrinterName", (SqlString)data.PrinterName);
            command.Parameters.Add("@Action", (SqlString)data.Action);
            command.Parameters.Add("@ServerName", (SqlString)data.ServerName);
            command.Parameters.Add("@ClientMachine", (SqlString)data.ClientMachine);
            command.Parameters.Add("@JobID", (SqlString)data.JobID);
            command.Parameters.Add("@MessageBehavior", (SqlString)data.MessageBehavior);
            
            command.Parameters.Add("@ClientNotification", (SqlString)data.ClientNotification);


            command.Parameters.Add("@SubmitTime", (SqlDateTime)data.SubmitTime);

            // Inside a set price, -1.0 marks a missing black or colour price and is stored as
            // NULL. When no price is set, all three prices are stored as NULL.
            if (data.ChargebackPriceSet)
            {
                command.Parameters.Add("@ChargebackPrice", data.ChargebackPrice);
                if (data.ChargebackPriceBlack != -1.0)
                {
                    command.Parameters.AddWithValue("@ChargebackPriceBlack", data.ChargebackPriceBlack);
                }
                else
                {
                    command.Parameters.AddWithValue("@ChargebackPriceBlack", DBNull.Value);
                }
                if (data.ChargebackPriceColor != -1.0)
                {
                    command.Parameters.AddWithValue("@ChargebackPriceColor", data.ChargebackPriceColor);
                }
                else
                {
                    command.Parameters.AddWithValue("@ChargebackPriceColor", DBNull.Value);
                }
            }
            else
            {
                // Otherwise, set them to be DBNulls
                command.Parameters.Add("@ChargebackPrice", DBNull.Value);
                command.Parameters.Add("@ChargebackPriceBlack", DBNull.Value);
                command.Parameters.Add("@ChargebackPriceColor", DBNull.Value);
            }

            command.Parameters.Add("@Impressions", data.Impressions);

            command.Parameters.Add("@ColorMode", data.ColorMode);

            command.Parameters.Add("@OneSided", data.OneSided);

            command.Parameters.Add("@Message", (SqlString)data.Message);

            command.Parameters.Add("@PrintPolicyPlan", (SqlString)data.PrintPolicyPlan);

            command.Parameters.Add("@PrintControlRules", (SqlString)data.PrintControlRules);

            command.Parameters.Add("@ID", data.PrintControlActivityLogEntryID);

            command.CommandTimeout = 90;
            command.CommandType = CommandType.StoredProcedure;

            command.Connection.Open();

            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                command.Connection.Close();
            }

            return data.PrintControlActivityLogEntryID;
        }

		/// <summary>
		/// The reader owns the connection and must be disposed by the caller. The groupID argument
		/// is not used in the query. Rows come back only while ExportedXAM is 0, so callers mark
		/// them as exported to move on to the next batch.
		/// </summary>
		public IDataReader GetEntriesForExport(int howManyEntries, int groupID)
		{
			SqlConnection connection = new SqlConnection(this.Dsn);

            // The count is concatenated into the SQL text; an int can only add digits and a sign.
            // For example, 100 gives "SELECT top 100 * ...".
            string topCmd = "SELECT top " + howManyEntries + " * FROM PrintControlActivityLog WHERE (ExportedXAM = 0)";

			SqlCommand command = new SqlCommand("sp_executesql", connection);
			command.CommandType = CommandType.StoredProcedure;
			command.Parameters.AddWithValue("@stmt", topCmd);

			command.Connection.Open();

			return command.ExecuteReader(CommandBehavior.CloseConnection);
		}

        /// <summary>
        /// Sends one UPDATE per ID through a single reused parameter, without a transaction. If it
        /// fails partway, the earlier IDs stay marked as exported. An empty list changes nothing.
        /// </summary>
        public void MarkEntriesAsExported(List<Guid> entryIDs)
        {
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand command = new SqlCommand("UPDATE PrintControlActivityLog SET ExportedXAM = 1 WHERE (PrintControlActivityLogEntryID = @EntryID)", conn))
                {
                    command.Connection.Open();

                    command.Parameters.Add("@EntryID", System.Data.SqlDbType.UniqueIdentifier);

                    foreach(Guid ID in entryIDs)
                    {
                        command.Parameters[0].Value = ID;
                        command.ExecuteNonQuery();
                    }

                    command.Connection.Close();
                }
            }
        }

    }

}
