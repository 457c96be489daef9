using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

using System.Data.Common;

using Obrefen.GARDETRA.XDM.Utils;


namespace Obrefen.DeviceManagement.Data.Devices
{
    /// <summary>
    /// Reads mobile-print devices, each labelled with the value of one identifying column chosen by
    /// the caller.
    /// </summary>
    public class DeviceByAlias : Device
    {
        #region Former SQL Queries
        /*==========
         * aliasVal: This value is used to select the "Table.Column" based on the following map 
         *         0    p_ipAddress
                       1    p_obrefenAssetNumber
                       2    p_serialNumber
                       3    p_printerName
                       4    p_location
                       5    p_customerAssetNumber
                       6    pcc_Cust1
                       7    pcc_Cust2
                       8    pcc_Cust3
                       9    pcc_Cust4
                       10    pcc_Cust5
         *=========
         */

        

        internal static Dictionary<int, string> aliasColumn = new Dictionary<int, string>
        {
                   { 0, "p.p_ipAddress" },
                   { 1, "p.p_obrefenAssetNumber" },
                   { 2, "p.p_serialNumber" },
                   { 3, "p.p_printerName" },
                   { 4, "p.p_location" },
                   { 5, "p.p_customerAssetNumber" },
                   { 6, "pcc.pcc_Cust1" },
                   { 7, "pcc.pcc_Cust2" },
                   { 8, "pcc.pcc_Cust3" },
                   { 9, "pcc.pcc_Cust4" },
                   { 10, "pcc.pcc_Cust5" }
        };

        #endregion Former SQL Queries

        /// <summary>
        /// Selects all devices enabled for mobile printing, labelled with the alias column chosen by aliasVal
        /// </summary>
        /// <returns></returns>
        public static List<IDevice> GetEnabledDevicesWithAlias(int aliasVal)
        {

            DbProviderFactory dbProvider = DBManager.Instance.ProviderFactory;

            //Create a connections
            string connectionString = DBManager.Instance.ConnectionString;


            string strSqlQuery = "";

            // Only keys 0 to 10 of aliasColumn are accepted; any other value throws before a
            // connection is opened.
            if (aliasColumn.ContainsKey(aliasVal))
            {

                // The placeholder is filled from the aliasColumn map, never from aliasVal itself.
                // The query reads #tempTable12, so it can only run on the same connection after
                // that table is created and filled. DISTINCT folds the duplicate rows that several
                // matching interpreter rows would produce.
                SecurityCommonDMData.FormatString(out strSqlQuery, @"SELECT distinct {0} As Alias,
                    p.p_printerid, p.p_accountEnabled, p.p_ipAddress, p.p_macAddress, p.p_sysObjectID,
                    p.p_uniqueID as DeviceID,
                    P2.p2_IPv4 As IPv4Address,
                    P2.p2_IPv6 As IPv6Address,
                    p.p_model, p.p_printerName, p.p_statusID,
                    DM.IsMobilePrint, DM.DocumentConversionEngineID, DM.EmbedFonts,    
                    case when tt.Description is null then 0 else 1 end as DocuworksCapableBit,
                    p.p_prtConsoleLang AS ConsoleLanguage,
                    p.p_colorCapable,
                    p.p_duplexCapable,
                    p.p_finishingCap,
                    PM.LongEdgeBindingDuplexSupported AS LongEdgeBindingDuplexCapable,
                    PM.ShortEdgeBindingDuplexSupported AS ShortEdgeBindingDuplexCapable,
                    p.p_printerName As GPDModelName,
                    m.m_manufacturerName As ManufacturerName,
                    p_location, p_serialNumber, l_enumName as PrinterStatus FROM [printer] p  
                    INNER JOIN MobilePrintDevice DM ON p.p_printerID = DM.PrinterID
                    LEFT JOIN PrinterMediaPath PM ON PM.PrinterID = p.p_printerID
                    LEFT JOIN manufacturer m ON m.m_manufacturerID = p.p_manufacturerID
                    INNER JOIN Printer2 P2 ON p.p_printerid = P2.p2_printerID 
                    LEFT JOIN [Language] L ON p.p_statusStringID = L.l_stringID
                    LEFT JOIN [PrinterCustomColumns] PCC ON p.p_printerID = PCC.pcc_PrinterID
                    left join #tempTable12 tt on tt.PrinterID = p.p_printerID and tt.Description like '%docuworks%'              
                    where DM.IsMobilePrint > 0 ", false, aliasColumn[aliasVal]);
            }
            else
            {
                //this should never occur
                throw new Obrefen.GARDETRA.XDM.Utils.DMException("GetEnabledDeviceWithAlias: index out of bounds - " + aliasVal.ToString());
            }


            //List to hold results
            List<IDevice> results = new List<IDevice>();

            //Get basic device information, which we will add to below
            using (IDbConnection connection = dbProvider.CreateConnection())
            {
                //Set up connection
                connection.ConnectionString = connectionString;

                using (IDbCommand cmd = connection.CreateCommand())
                {

                    // The timeout is 90 seconds and applies to every statement run through this
                    // command.
                    cmd.CommandTimeout = 90;

                    try
                    {
                        //Open the connection and execute a query
                        cmd.Connection.Open();

                        // The temporary table holds the lower-cased interpreter descriptions of mobile print devices;
                        // the main query joins it to detect DocuWorks support.
                        cmd.CommandType = CommandType.Text;
                        // A # table lives only for this connection's session, so the create,
                        // insert, select and drop must all reuse this one command and connection.
                        cmd.CommandText = @"create table #tempTable12
                (
                    PrinterID int,
                    InterpreterID int,
                    Description varchar(255)
                )";
                        cmd.ExecuteNonQuery();

                        // Descriptions are lower-cased so the LIKE '%docuworks%' test in the main
                        // query matches whatever the stored case. Only rows with IsMobilePrint = 1
                        // are copied, while the main query accepts IsMobilePrint > 0. A device
                        // with any other positive value is still listed, but its
                        // DocuworksCapableBit is 0.
                        cmd.CommandText = @"insert into #tempTable12 (PrinterID, InterpreterID, Description)
                select PrinterInterpreter.PrinterID, InterpreterID, lower(Description) from PrinterInterpreter
                iNNER JOIN MobilePrintDevice DM ON PrinterInterpreter.PrinterID = DM.PrinterID
                where DM.IsMobilePrint = 1 ";

                        cmd.ExecuteNonQuery();

                        cmd.CommandText = strSqlQuery;

                        //Execute Reader
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            //Read each line from the database
                            while (reader.Read())
                            {
                                // Each row becomes one device. The distinct select yields one row
                                // per unique column combination, not strictly one per printer.
                                results.Add(SetFromDataReader(reader));
                            }
                        }
                    }
                    finally
                    {
                        // The connection may no longer be open at this point.
                        if (cmd.Connection.State == ConnectionState.Open)
                        {
                            // Drop the table
                            cmd.CommandText = @"IF OBJECT_ID('tempdb..#tempTable12','local') IS NOT NULL
                BEGIN
                DROP TABLE #tempTable12
                END";
                            // The guard lets the drop run without error when the create failed
                            // part way, so the session is left without the table either way.
                            cmd.ExecuteNonQuery();

                            cmd.Connection.Close();
                        }
                    }
                }
            }
            // When no device matches, this is an empty list, not null.
            return results;
        }
    }
} /* end namespace Obrefen.DeviceManagement.Data.Devices */
