using System;
using System.Text;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Reads the agent's display, link, port and alert settings from the AgentConfiguration table.
    /// </summary>
    internal class PrintAgentConfigurationDB : BaseDB, IPrintAgentConfigurationDB
    {
        public PrintAgentConfigurationDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IPrintAgentConfigurationDB Members
        /// <summary>
        /// Gets the print agent configuration.
        /// </summary>
        /// <returns> PrintAgentConfigurationData </returns>
        public PrintAgentConfigurationData getPrintAgentConfiguration()
        {
            // Stays null when the table has no rows. Only the first row is read; any others are
            // ignored.
            PrintAgentConfigurationData configData = null;
            string sqlQryStr = "select *\tfrom AgentConfiguration";

            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQryStr))
            {
                if (reader.Read() == true)
                {
                    configData = new PrintAgentConfigurationData();

                    // Nullable columns are checked with IsDBNull before reading. A null leaves the
                    // default on configData.
                    if (reader.IsDBNull(reader.GetOrdinal("TitleBarOption")) == false)
                        configData.TitleBarOption = reader.GetInt32(reader.GetOrdinal("TitleBarOption"));

                    if (reader.IsDBNull(reader.GetOrdinal("TitleBarText")) == false)
                        configData.TitleBarText = reader.GetString(reader.GetOrdinal("TitleBarText"));

                    // The *Specified flags and their colour bytes are read without a null check. A
                    // DBNull in any of them throws, so these columns must always hold values.
                    if (reader.GetBoolean(reader.GetOrdinal("BackGroundColorSpecified")))
                    {
                        byte red = reader.GetByte(reader.GetOrdinal("BackGroundColorRed"));
                        byte green = reader.GetByte(reader.GetOrdinal("BackGroundColorGreen"));
                        byte blue = reader.GetByte(reader.GetOrdinal("BackGroundColorBlue"));
                        configData.SetBackGroundColor(red, green, blue);
                    }

                    if (reader.GetBoolean(reader.GetOrdinal("TextColorSpecified")))
                    {
                        byte red = reader.GetByte(reader.GetOrdinal("TextColorRed"));
                        byte green = reader.GetByte(reader.GetOrdinal("TextColorGreen"));
                        byte blue = reader.GetByte(reader.GetOrdinal("TextColorBlue"));
                        configData.SetTextColor(red, green, blue);
                    }

                    // UseIcon, ToolTrayIcon, LinkToPortal and LinkDefault are also read unguarded
                    // and must be non-null.
                    configData.UseIcon = reader.GetBoolean(reader.GetOrdinal("UseIcon"));

                    if (reader.IsDBNull(reader.GetOrdinal("IconPath")) == false)
                        configData.IconPath = reader.GetString(reader.GetOrdinal("IconPath"));

                    configData.ToolTrayIcon = reader.GetBoolean(reader.GetOrdinal("ToolTrayIcon"));
                    configData.LinkToPortal = reader.GetBoolean(reader.GetOrdinal("LinkToPortal"));
                    // A null LinkName or LinkURL becomes an empty string rather than null.
                    configData.LinkName = (reader.IsDBNull(reader.GetOrdinal("LinkName"))) ? string.Empty : (string)reader["LinkName"];
                    configData.LinkDefault = reader.GetBoolean(reader.GetOrdinal("LinkDefault"));
                    configData.LinkURL = (reader.IsDBNull(reader.GetOrdinal("LinkURL"))) ? string.Empty : (string)reader["LinkURL"];

                    if (reader.IsDBNull(reader.GetOrdinal("port1")) == false)
                        configData.Port1 = reader.GetInt32(reader.GetOrdinal("port1"));

                    if (reader.IsDBNull(reader.GetOrdinal("port2")) == false)
                        configData.Port2 = reader.GetInt32(reader.GetOrdinal("port2"));

                    if (reader.IsDBNull(reader.GetOrdinal("ConfirmationResponseTimeout")) == false)
                        configData.ConfirmationResponseTimeout = reader.GetInt32(reader.GetOrdinal("ConfirmationResponseTimeout"));

                    if (reader.IsDBNull(reader.GetOrdinal("ConfirmationResponseTimeoutUnit")) == false)
                        configData.ConfirmationResponseTimeoutUnit = reader.GetString(reader.GetOrdinal("ConfirmationResponseTimeoutUnit"));

                    if (reader.IsDBNull(reader.GetOrdinal("DirectPrinterStatusRetrievalPeriod")) == false)
                        configData.DirectPrinterStatusRetrievalPeriod = reader.GetInt32(reader.GetOrdinal("DirectPrinterStatusRetrievalPeriod"));

                    if (reader.IsDBNull(reader.GetOrdinal("DirectPrinterStatusRetrievalPeriodUnit")) == false)
                        configData.DirectPrinterStatusRetrievalPeriodUnit = reader.GetString(reader.GetOrdinal("DirectPrinterStatusRetrievalPeriodUnit"));

                    // "as" gives null for DBNull and for any stored type other than the one named.
                    // For example, a bit column read into int? yields null, not an exception.
                    configData.DocumentPriceDisplay = reader["DocumentPriceDisplay"] as bool?;
                    configData.EnableLowConsumablesAlert = reader["EnableLowConsumablesAlert"] as bool?;
                    configData.LowConsumablesPercentage = reader["LowConsumablesPercentage"] as int?;

                    // PageCountTolerance falls back to 3 when the column is missing
                    // (IndexOutOfRangeException) or cannot be read as a number. Read as int?, a
                    // DBNull gives null instead.
                    try
                    {
                        configData.PageCountTolerance = reader["PageCountTolerance"] as int?;
                    }
                    catch (InvalidCastException)
                    {
                        //The column may not be present in the table, so initialize it to 3
                        configData.PageCountTolerance = 3;
                    }
                    catch (FormatException)
                    {
                        configData.PageCountTolerance = 3;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        configData.PageCountTolerance = 3;
                    }
                }
            }

            return configData;
        }

        /// <summary>
        /// Throws a plain Exception, not NotImplementedException, so a catch for
        /// NotImplementedException will not stop it.
        /// </summary>
        public void setAgentUpdatePendingForThisServer()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool setPrintAgentConfiguration(PrintAgentConfigurationData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
