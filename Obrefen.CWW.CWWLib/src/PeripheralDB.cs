using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    public class PeripheralDB : BaseDB, IPeripheralDB
    {

        /// <summary>
        /// Chosen once in the constructor, from the Sql or SqlCe type, and used by every call.
        /// </summary>
        private IPeripheralDB peripheralDB;


        public PeripheralDB(string Dsn)
            : base(Dsn)
        {
            peripheralDB = CreateDatabaseObject(typeof(Sql.PeripheralDB), typeof(SqlCe.PeripheralDB), null) as IPeripheralDB;

        }

        public System.Data.IDataReader GetPrinterPeripheralsByPrinterID(int iPrinterID)
        {
            // The caller owns this reader and must dispose it.
            return peripheralDB.GetPrinterPeripheralsByPrinterID(iPrinterID);
        }

        public void AddPeripheralDetails(int printerId, peripheralsInfo peripheralInfo)
        {
            peripheralDB.AddPeripheralDetails(printerId, peripheralInfo);
        }

        public void DeletePrinterPeripheralsById(int printerId)
        {
            peripheralDB.DeletePrinterPeripheralsById(printerId);
        }

        /// <summary>
        /// GetPeripheralsByPrinterId 
        /// This method returns Peripheral for card reader
        /// </summary>
        /// <param name="printerID">INT</param>
        /// <param name="cardreaderstatus">INT out</param>
        /// <returns>List<PrinterPeripherals></returns>
        public List<PrinterPeripherals> GetPeripheralsByPrinterId(int printerID, out int cardreaderstatus)
        {
            // Stays 0 unless every row read was rejected as incomplete; with no rows at all it
            // also stays 0.
            cardreaderstatus = 0;
            int sountotalrecord = 0;
            int count = 0;
            int cardReaderFlag = 0;

            List<PrinterPeripherals> objList = new List<PrinterPeripherals>();
            using (IDataReader idr = peripheralDB.GetPrinterPeripheralsByPrinterID(printerID))
            {
                while (idr.Read())
                {
                     PrinterPeripherals oPrinterPeripherals = new PrinterPeripherals();
                     // Counts every row, accepted or not, so the number of rejected rows can be
                     // worked out after the loop.
                     sountotalrecord++;

                    //Only peripherals can be added
                    int PeripheralID = Convert.ToString(idr["pp_PeripheralsID"]) != "" ? Convert.ToInt32(idr["pp_PeripheralsID"]) : 0;
                    // Rows with an ID of 0 or an empty vendor ID, product ID or serial number are
                    // skipped. Example: 3 rows, all lacking a serial number, give an empty list
                    // and cardreaderstatus 1.
                    if (PeripheralID > 0 && Convert.ToString(idr["pp_vendorID"]) != "" && Convert.ToString(idr["pp_productID"]) != "" && Convert.ToString(idr["pp_serialNumber"]) != "")
                    {
                        oPrinterPeripherals.PeripheralID = PeripheralID;
                        oPrinterPeripherals.HardwareType = Convert.ToString(idr["pp_hardwareType"]);
                        oPrinterPeripherals.Manufacturer = Convert.ToString(idr["pp_manufacturer"]);
                        oPrinterPeripherals.Model = Convert.ToString(idr["pp_model"]);
                        oPrinterPeripherals.Type = Convert.ToString(idr["pp_type"]);
                        oPrinterPeripherals.Interface = Convert.ToString(idr["pp_interface"]);
                        oPrinterPeripherals.VendorId = ReplaceChars(Convert.ToString(idr["pp_vendorID"]));
                        oPrinterPeripherals.ProductId = ReplaceChars(Convert.ToString(idr["pp_productID"]));
                        oPrinterPeripherals.SerialNumber = Convert.ToString(idr["pp_serialNumber"]);
                        oPrinterPeripherals.FirmwareVersion = Convert.ToString(idr["pp_firmwareVersion"]);
                        objList.Add(oPrinterPeripherals);
                    }                    
                }
                count = objList.Count;
                // Number of rejected rows; e.g. 5 read and 2 kept gives 3.
                cardReaderFlag = sountotalrecord - count;
                if (sountotalrecord > 0 && cardReaderFlag == sountotalrecord)
                {
                    cardreaderstatus = 1;
                }
                return objList;
              }
            }
        /// <summary>
        /// Removes the first listed exemption string found in input and returns the result; if none
        /// is found, input comes back unchanged.
        /// </summary>
        public string ReplaceChars(string input)
        {
            string cardReaderIds = string.Empty;
            // With no setting, or an empty input, cardReaderIds stays empty and input is returned
            // unchanged.
            if(ConfigurationManager.AppSettings["CardReaderExemptionChar"] !=null && input!=string.Empty)
            {
                cardReaderIds= Convert.ToString(ConfigurationManager.AppSettings["CardReaderExemptionChar"]);
            }
                
            // A single entry, or a comma-separated list of entries, is used.
            if (!string.IsNullOrEmpty(cardReaderIds))
            {                
                string[] Ids = cardReaderIds.Split(',');
                foreach (var Id in Ids)
                {
                    // Each entry is used as a regex pattern, so regex metacharacters in the
                    // setting are not taken literally.
                    if (input.Contains(Id))
                        return Regex.Replace(input, Id, "");
                }
            }                 
            return input;
        }
 
        }
    }
