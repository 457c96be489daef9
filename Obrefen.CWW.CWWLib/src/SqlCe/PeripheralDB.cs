using System;
using System.Text;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Stores card-reader peripherals for one device in the PrinterPeripherals table.
    /// </summary>
    class PeripheralDB : BaseDB, IPeripheralDB
    {
        public PeripheralDB(string Dsn) : base(Dsn) { }

        public IDataReader GetPrinterPeripheralsByPrinterID(int iPrinterID)
        {
            // The id is an int, so formatting it into the SQL cannot inject text; the extra
            // argument 1 matches no placeholder and is ignored.
            string sqlCmd = string.Format("SELECT * FROM PrinterPeripherals WHERE (pp_printerID={0})", iPrinterID.ToString(), 1);
            
           return  XDADbHelper.ExecuteReader(Dsn, CommandType.Text,  sqlCmd);
        }

        public void DeletePrinterPeripheralsById(int printerId)
        {
            // Removes every peripheral row of the device; deleting for a device with no rows does
            // nothing.
            string sqlCommStr = string.Format("DELETE [printerperipherals] WHERE ( [printerperipherals].[pp_printerId] = {0} )", printerId);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text , sqlCommStr);
        }

        /// <summary>
        /// Replaces the device's stored peripherals with the card readers in peripheralInfo, as
        /// delete then insert with no transaction, so a failed insert leaves the device with fewer
        /// rows.
        /// </summary>
        public void AddPeripheralDetails(int printerId, peripheralsInfo peripheralInfo)
        {
            DeletePrinterPeripheralsById(printerId);
            // With a null list the old rows are still gone, so the device ends up with no
            // peripherals.
            if (peripheralInfo.peripheral != null)
            {
                foreach (peripheral p in peripheralInfo.peripheral)
                {
                    string strSerialNumber = string.Empty;
                    string strManufacturer = string.Empty;
                    // Only card readers are stored; hwType is compared after trimming and
                    // lowercasing, so " Card Reader " matches.
                    if (!string.IsNullOrEmpty(p.hwType) && p.hwType.Trim().ToLower() == "card reader")
                    {
                        // A "Generic" reader type is saved as "SmartCard"; this check is
                        // case-sensitive and also changes the passed-in object.
                        if (!string.IsNullOrEmpty(p.cardReaderType) && p.cardReaderType.Trim() == "Generic")
                        {
                            p.cardReaderType = "SmartCard";
                        }
                        StringBuilder sqlcmd = new StringBuilder("  INSERT INTO PrinterPeripherals (");
                        sqlcmd.Append("pp_printerID,");
                        sqlcmd.Append("pp_peripheralName,");
                        sqlcmd.Append("pp_hardwareType,");
                        sqlcmd.Append("pp_manufacturer,");
                        sqlcmd.Append("pp_model,");
                        sqlcmd.Append("pp_type,");
                        sqlcmd.Append("pp_interface,");
                        sqlcmd.Append("pp_vendorID,");
                        sqlcmd.Append("pp_productID,");
                        sqlcmd.Append("pp_serialNumber,");
                        sqlcmd.Append("pp_firmwareVersion");
                        sqlcmd.Append(") Values( ");
                        // Each AddOleDbValue call fills the next column in the order listed above,
                        // so the two lists must stay aligned.
                        AddOleDbValue(ref sqlcmd, printerId);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(p.peripheralName) ? "" : p.peripheralName);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(p.hwType) ? "" : p.hwType);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(strManufacturer) ? "" : strManufacturer);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(strSerialNumber) ? "" : strSerialNumber);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(p.cardReaderType) ? "" : p.cardReaderType);
                        if (p.hwInterfaceType != null)
                        {
                            // Interface is stored as "class,protocol", for example "3,1"; with
                            // only a class it is "3," and with only a protocol it is "1".
                            AddOleDbValue(ref sqlcmd, (string.IsNullOrEmpty(p.hwInterfaceType.InterfaceClass) ? "" : p.hwInterfaceType.InterfaceClass + ",") + (string.IsNullOrEmpty(p.hwInterfaceType.InterfaceProtocol) ? "" : p.hwInterfaceType.InterfaceProtocol));
                        }
                        else
                        {
                            AddOleDbValue(ref sqlcmd, "");
                        }

                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(p.hwVendorId) ? "" : p.hwVendorId);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(p.hwProductId) ? "" : p.hwProductId);
                        AddOleDbValue(ref sqlcmd, string.IsNullOrEmpty(p.hwSerialNumber) ? "" : p.hwSerialNumber);
                        string firmwareVersion = "";
                        // A firmware version that is null, empty or only spaces is stored as an
                        // empty string; otherwise it is stored untrimmed.
                        if (p != null && p.hwFirmwareVersion != null)
                        {
                            if (p.hwFirmwareVersion.Trim() != "")
                            {
                                firmwareVersion = p.hwFirmwareVersion;
                            }
                            else
                            {
                                firmwareVersion = "";
                            }
                        }
                        else
                        {
                            firmwareVersion = "";
                        }
                        AddOleDbValue(ref sqlcmd, firmwareVersion);
                        // Drops the last character, taken to be the separator AddOleDbValue leaves
                        // after each value, before closing the VALUES list.
                        sqlcmd = sqlcmd.Remove(sqlcmd.Length - 1, 1);
                        sqlcmd.Append(")");

                        XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlcmd.ToString());
                    }
                }
            }
        }
    }
}
