using System;
using System.Data.SqlClient;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	class PrintAgentConfigurationDB : BaseDB, IPrintAgentConfigurationDB
	{
        public PrintAgentConfigurationDB(string Dsn) : base(Dsn) { }

		/// <summary>
		/// Reads the single agent configuration row, or returns null when the procedure yields no
		/// rows. Only the first row is used; NULL text and numeric columns leave the matching
		/// property at its default.
		/// </summary>
		public PrintAgentConfigurationData getPrintAgentConfiguration()
		{
            PrintAgentConfigurationData data = null; 

            SqlDataReader dataReader = null;

            try
            {
                dataReader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "agentConfiguration_Get");

                if (dataReader.Read())
                {
                    // instaniate
                    data = new PrintAgentConfigurationData();

                    // now fill
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("TitleBarOption")))
                        data.TitleBarOption = dataReader.GetInt32(dataReader.GetOrdinal("TitleBarOption"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("TitleBarText")))
                        data.TitleBarText = dataReader.GetString(dataReader.GetOrdinal("TitleBarText"));

                    // The colour columns are read only when the Specified flag is true. GetByte
                    // then throws if a component is NULL, so a specified colour must store all
                    // three components.
                    if (dataReader.GetBoolean(dataReader.GetOrdinal("BackGroundColorSpecified")))
                    {
                        byte R, G, B;

                        R = dataReader.GetByte(dataReader.GetOrdinal("BackGroundColorRed"));
                        G = dataReader.GetByte(dataReader.GetOrdinal("BackGroundColorGreen"));
                        B = dataReader.GetByte(dataReader.GetOrdinal("BackGroundColorBlue"));

                        data.SetBackGroundColor(R, G, B);
                    }

                    if (dataReader.GetBoolean(dataReader.GetOrdinal("TextColorSpecified")))
                    {
                        byte R, G, B;

                        R = dataReader.GetByte(dataReader.GetOrdinal("TextColorRed"));
                        G = dataReader.GetByte(dataReader.GetOrdinal("TextColorGreen"));
                        B = dataReader.GetByte(dataReader.GetOrdinal("TextColorBlue"));

                        data.SetTextColor(R, G, B);
                    }

                    data.UseIcon = dataReader.GetBoolean(dataReader.GetOrdinal("UseIcon"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("IconPath")))
                        data.IconPath = dataReader.GetString(dataReader.GetOrdinal("IconPath"));

                    data.ToolTrayIcon = dataReader.GetBoolean(dataReader.GetOrdinal("ToolTrayIcon"));

                    data.LinkToPortal = dataReader.GetBoolean(dataReader.GetOrdinal("LinkToPortal"));

                    // NULL link name and link URL become empty strings rather than null. This
                    // matches the save path, which sends empty strings for null values.
                    data.LinkName = (dataReader.IsDBNull(dataReader.GetOrdinal("LinkName"))) ? String.Empty : (string)dataReader["LinkName"];

                    data.LinkDefault = dataReader.GetBoolean(dataReader.GetOrdinal("LinkDefault"));

                    data.LinkURL = (dataReader.IsDBNull(dataReader.GetOrdinal("LinkURL"))) ? String.Empty : (string)dataReader["LinkURL"];

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("port1")))
                        data.Port1 = dataReader.GetInt32(dataReader.GetOrdinal("port1"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("port2")))
                        data.Port2 = dataReader.GetInt32(dataReader.GetOrdinal("port2"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ConfirmationResponseTimeout")))
                        data.ConfirmationResponseTimeout = dataReader.GetInt32(dataReader.GetOrdinal("ConfirmationResponseTimeout"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ConfirmationResponseTimeoutUnit")))
                        data.ConfirmationResponseTimeoutUnit = dataReader.GetString(dataReader.GetOrdinal("ConfirmationResponseTimeoutUnit"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DirectPrinterStatusRetrievalPeriod")))
                        data.DirectPrinterStatusRetrievalPeriod = dataReader.GetInt32(dataReader.GetOrdinal("DirectPrinterStatusRetrievalPeriod"));

                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DirectPrinterStatusRetrievalPeriodUnit")))
                        data.DirectPrinterStatusRetrievalPeriodUnit = dataReader.GetString(dataReader.GetOrdinal("DirectPrinterStatusRetrievalPeriodUnit"));

                    // The "as" casts turn DBNull into null, so these four nullable settings keep
                    // the difference between unset and false or zero. A column of any other SQL
                    // type would also come back as null.
                    data.DocumentPriceDisplay = dataReader["DocumentPriceDisplay"] as bool?;

                    data.EnableLowConsumablesAlert = dataReader["EnableLowConsumablesAlert"] as bool?;

                    data.LowConsumablesPercentage = dataReader["LowConsumablesPercentage"] as int?;

                    data.PageCountTolerance = dataReader["PageCountTolerance"] as int?;
                }

                // a bit of clean-up / safety
                dataReader.Read();
            }
            finally
            {
                // Closing the reader in finally also covers the case where a column read throws
                // partway through the fill.
                if (dataReader != null)
                    dataReader.Close();
            }

            return data;
        }

        /// <summary>
        /// need to send an update at agent.
        /// </summary>
        public void setAgentUpdatePendingForThisServer()
        {
            SqlConnection connection = new SqlConnection(this.Dsn);

            SqlCommand command = new SqlCommand("Computers_SetUpdatePendingForThisServer", connection);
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
        }

		/// <summary>
		/// Returns true only when the update procedure reports at least one affected row, and only
		/// then marks agents as pending update. With zero rows the method returns false and the
		/// agents are not flagged.
		/// </summary>
		public bool setPrintAgentConfiguration(PrintAgentConfigurationData data)
		{
			SqlConnection connection = new SqlConnection(this.Dsn);

            SqlCommand command = new SqlCommand("agentConfiguration_Update", connection);

            command.Parameters.Add("@TitleBarOption", data.TitleBarOption);
            command.Parameters.Add("@TitleBarText", data.TitleBarText);

            command.Parameters.Add("@BackGroundColorSpecified", data.BackGroundColorSpecified);
            // The colour components are always sent, even when the Specified flag is false. The
            // stored procedure has to rely on the flag to ignore them.
            command.Parameters.Add("@BackGroundColorRed", data.BackGroundColor.R);
            command.Parameters.Add("@BackGroundColorGreen", data.BackGroundColor.G);
            command.Parameters.Add("@BackGroundColorBlue", data.BackGroundColor.B);

            command.Parameters.Add("@TextColorSpecified", data.TextColorSpecified);
            command.Parameters.Add("@TextColorRed", data.TextColor.R);
            command.Parameters.Add("@TextColorGreen", data.TextColor.G);
            command.Parameters.Add("@TextColorBlue", data.TextColor.B);

            command.Parameters.Add("@UseIcon", data.UseIcon);
            command.Parameters.Add("@IconPath", data.IconPath);

            command.Parameters.Add("@ToolTrayIcon", data.ToolTrayIcon);
            
            command.Parameters.Add("@LinkToPortal", data.LinkToPortal);
            command.Parameters.Add("@LinkName", (data.LinkName == null) ? string.Empty : data.LinkName);
            command.Parameters.Add("@LinkDefault", data.LinkDefault);
            command.Parameters.Add("@LinkURL", (data.LinkURL == null) ? string.Empty : data.LinkURL);
            
            command.Parameters.Add("@port1", data.Port1);
            command.Parameters.Add("@port2", data.Port2);

            command.Parameters.Add("@ConfirmationResponseTimeout", data.ConfirmationResponseTimeout);
            command.Parameters.Add("@ConfirmationResponseTimeoutUnit", data.ConfirmationResponseTimeoutUnit);

            command.Parameters.Add("@DocumentPriceDisplay", (object)data.DocumentPriceDisplay ?? System.DBNull.Value);
            command.Parameters.Add("@EnableLowConsumablesAlert", (object)data.EnableLowConsumablesAlert ?? System.DBNull.Value);
            // Add with a null boxed value would leave the parameter without a value, so null is
            // sent as DBNull explicitly to store SQL NULL.
            if (data.LowConsumablesPercentage != null)
            {
                command.Parameters.Add("@LowConsumablesPercentage", data.LowConsumablesPercentage);
            }
            else
            {
                command.Parameters.Add("@LowConsumablesPercentage", System.DBNull.Value);
            }

			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open();

            bool bRes = false;

			try
			{
				// The nested call opens a second connection while this one is still open, so two
				// connections are in use at once during a successful save.
				if (command.ExecuteNonQuery() > 0)
				{
                    // set Agent update pending
                    this.setAgentUpdatePendingForThisServer();

                    bRes = true;
				}
			}
			finally
			{
				command.Connection.Close();
			}

            return bRes;
		}
	}
}
