using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads and replaces the peripheral rows stored for each printer.
    /// </summary>
    internal class PeripheralDB : BaseDB, IPeripheralDB
    {
        // --------------------------------------------------------------------------------
        // Constructors
        public PeripheralDB(string Dsn) : base(Dsn)
        { }

        // --------------------------------------------------------------------------------

        /// <summary>
        /// Gets all peripherals for a printer
        /// </summary>
        /// <param name="iPrinterID"></param>
        /// <returns></returns>
        public IDataReader GetPrinterPeripheralsByPrinterID(int iPrinterID)
        {
            // The printer ID is an int, so formatting it into the SQL cannot inject text. The
            // extra argument 1 has no placeholder and is ignored.
            string strSQL = string.Format("SELECT * FROM PrinterPeripherals WHERE (pp_printerID={0})", iPrinterID.ToString(), 1);
            // The caller must dispose the returned reader.
            return SqlUtils.GetSQLDataReader(base.Dsn, CommandType.Text, strSQL);
        }

        /// <summary>
        /// Deletes printer peripherals by printer id
        /// </summary>
        /// <param name="printerID"></param>
        public void DeletePrinterPeripheralsById(int printerID)
        {
            using (SqlConnection SqlConn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printer_DeletePeripheralsById", SqlConn))
                {
                    cmd.Parameters.Add("@p_printerId", printerID);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        // --------------------------------------------------------------------------------
        // Add Peripheral Details 

        /// <summary>
        /// Deletes the old peripheral for a given printer id then adds the peripheral info to the Printer Peripherals table
        /// </summary>
        /// <param name="printerId">The id of the printer</param>
        /// <param name="peripheralInfo">The peripherals reported by the printer</param>
        public void AddPeripheralDetails(int printerId, peripheralsInfo peripheralInfo)
        {
            //Delete any old peripheral data
            DeletePrinterPeripheralsById(printerId);

            //If no peripheral data stop here
            if (peripheralInfo.peripheral == null)
                return;

            // Only peripherals whose hwType trims and lowercases to "card reader" are stored.
            // Every other peripheral is dropped, even though all of the old rows were deleted
            // first.
            foreach (peripheral peripheral in peripheralInfo.peripheral)
            {
                // For now only want to process detailed card reader information so if the peripheral is not a card reader just ignore
                if (!string.IsNullOrEmpty(peripheral.hwType) && peripheral.hwType.Trim().ToLower().Equals("card reader"))
                {
                    //Build the sql to insert a new row in the PrinterPeripherals table
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("BEGIN");
                    sb.AppendLine("  INSERT INTO PrinterPeripherals(");
                    sb.AppendLine("pp_printerID,");
                    sb.AppendLine("pp_peripheralName,");
                    sb.AppendLine("pp_hardwareType,");
                    sb.AppendLine("pp_manufacturer,");
                    sb.AppendLine("pp_model,");
                    sb.AppendLine("pp_type,");
                    sb.AppendLine("pp_interface,");
                    sb.AppendLine("pp_vendorID,");
                    sb.AppendLine("pp_productID,");
                    sb.AppendLine("pp_serialNumber,");
                    sb.AppendLine("pp_firmwareVersion");
                    sb.AppendLine(") VALUES (");
                    sb.AppendLine("@pp_printerID,");
                    sb.AppendLine("@pp_peripheralName,");
                    sb.AppendLine("@pp_hardwareType,");
                    sb.AppendLine("@pp_manufacturer,");
                    sb.AppendLine("@pp_model,");
                    sb.AppendLine("@pp_type,");
                    sb.AppendLine("@pp_interface,");
                    sb.AppendLine("@pp_vendorID,");
                    sb.AppendLine("@pp_productID,");
                    sb.AppendLine("@pp_serialNumber,");
                    sb.AppendLine("@pp_firmwareVersion");
                    sb.AppendLine(")");
                    sb.AppendLine("END");
                    //Assign the sql to the query
                    string query = "";
                    // The query text is passed through SecurityCommon.FormatString before it runs.
                    // Values are bound as parameters, not placed in the text.
                    SecurityCommon.FormatString(out query, sb.ToString(), true);

                    //Set the parameters, use tri-nary operators to ensure that an empty value is set in the query instead of null as null values cause an exception when the query is executed
                    string model = string.Empty;
                    string manufacturer = string.Empty;
                    string pp_Interface = string.Empty;
                    //Assign the known card reader types to avoid spelling mistakes
                    if (!string.IsNullOrEmpty(peripheral.cardReaderType) && peripheral.cardReaderType.Trim() == "Generic")
                        peripheral.cardReaderType = "SmartCard";
                    // The interface is stored as "class,protocol", or just the class when there is
                    // no protocol, for example "Class,Protocol". When there is no class, the
                    // protocol is ignored.
                    if (peripheral.hwInterfaceType != null && !string.IsNullOrEmpty(peripheral.hwInterfaceType.InterfaceClass))
                    {
                        pp_Interface = peripheral.hwInterfaceType.InterfaceClass;
                        if (!string.IsNullOrEmpty(peripheral.hwInterfaceType.InterfaceProtocol))
                            pp_Interface = pp_Interface + "," + peripheral.hwInterfaceType.InterfaceProtocol;
                    }
                    // The connection is disposed by its using block, so an exception from
                    // ExecuteNonQuery does not leave it open.
                    using (SqlConnection sqlConn = new SqlConnection(Dsn))
                    using (SqlCommand cmd = new SqlCommand(query, sqlConn))
                    {
                        cmd.CommandType = CommandType.Text;
                        // The printer ID is bound as NVarChar, so the conversion of the integer
                        // happens on the server side.
                        cmd.Parameters.Add("@pp_printerID", SqlDbType.NVarChar).Value = printerId;
                        cmd.Parameters.Add("@pp_peripheralName", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(peripheral.peripheralName) ? "" : peripheral.peripheralName;
                        cmd.Parameters.Add("@pp_hardwareType", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(peripheral.hwType) ? "" : peripheral.hwType;
                        cmd.Parameters.Add("@pp_manufacturer", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(manufacturer) ? "" : manufacturer;
                        cmd.Parameters.Add("@pp_model", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(model) ? "" : model;
                        cmd.Parameters.Add("@pp_type", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(peripheral.cardReaderType) ? "" : peripheral.cardReaderType;
                        cmd.Parameters.Add("@pp_interface", SqlDbType.NVarChar).Value = pp_Interface;
                        cmd.Parameters.Add("@pp_vendorID", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(peripheral.hwVendorId) ? "" : peripheral.hwVendorId;
                        cmd.Parameters.Add("@pp_productID", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(peripheral.hwProductId) ? "" : peripheral.hwProductId;
                        cmd.Parameters.Add("@pp_serialNumber", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(peripheral.hwSerialNumber) ? "" : peripheral.hwSerialNumber;
                        if (peripheral != null)
                        {
                            if (!string.IsNullOrEmpty(peripheral.hwFirmwareVersion))
                                cmd.Parameters.Add("@pp_firmwareVersion", SqlDbType.NVarChar).Value = peripheral.hwFirmwareVersion;
                            else
                                cmd.Parameters.Add("@pp_firmwareVersion", SqlDbType.NVarChar).Value = "";
                        }
                        else cmd.Parameters.Add("@pp_firmwareVersion", SqlDbType.NVarChar).Value = "";
                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Connection.Close();
                    }
                }
            }
        }

    }
}
