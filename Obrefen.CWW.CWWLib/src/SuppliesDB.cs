using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    ///	Class logic for accessing supplies data in the database.
    ///
    /// </summary>
    /// <do-not-obfuscate>type</do-not-obfuscate>

    public class SuppliesDB : BaseDB, ISuppliesDB
    {
        /// <summary>
        /// The backend implementation chosen once at construction. An 'as' cast mismatch leaves it
        /// null.
        /// </summary>
        ISuppliesDB devDB;

        /// <summary>
        /// Initializes a new instance of SuppliesDB class.
        /// </summary>
        /// <param name="Dsn">connection string. Supported connectionstring is XDA interger security connection or sql connection.</param>
        public SuppliesDB(string Dsn)
            : base(Dsn)
        {
            // No Access type is passed; only the Sql and SqlCe kinds are supported.
            devDB = this.CreateDatabaseObject(typeof(Sql.SuppliesDB), typeof(SqlCe.SuppliesDB), null) as ISuppliesDB;
        }

        /// <summary>
        /// Delete all rows of supplies except the last set from the database for the specified printerID
        /// </summary>
        /// <param name="iPrinterID">PrinterID of the device</param>
        public void DeleteAllExceptLastSetByPrinterID(int iPrinterID)
        {
            // What counts as the "last set" is decided by the backend.
            devDB.DeleteAllExceptLastSetByPrinterID(iPrinterID);
        }

        /// <summary>
        /// Delete data from the supplies table for the specified printerID
        /// </summary>
        /// <param name="iPrinterID">PrinterID of the device</param>
        public void DeleteByPrinterID(int iPrinterID)
        {
            // Removes all supplies rows for the device, as opposed to
            // DeleteAllExceptLastSetByPrinterID.
            devDB.DeleteByPrinterID(iPrinterID);
        }

        /// <summary>
        /// Returns the supplies records to send to Edge for a given device
        /// </summary>
        /// <param name="iPrinterID">Printer ID to get supplies for</param>
        public IDataReader GetRecordsForEdgeByPrinterID(int iPrinterID)
        {
            // Pairs with blSend on insert. The caller owns and disposes the returned reader.
            return devDB.GetRecordsForEdgeByPrinterID(iPrinterID);
        }

        /// <summary>
        /// Returns the sent supplies records of a given device
        /// </summary>
        /// <param name="iPrinterID">Printer ID to get supplies for</param>
        public IDataReader GetSentRecordsByPrinterID(int iPrinterID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.GetSentRecordsByPrinterID(iPrinterID);
        }

        /// <summary>
        /// Insert supplies information into the supplies table
        /// </summary>
        /// <param name="iPrinterID">PrinterID of the device</param>
        /// <param name="dtCollectedAt">Time the data was collected</param>
        /// <param name="blSend">Editable flag used to describe if this record should be sent to Edge on the next pass.</param>
        /// <param name="i32PrtMarkerSuppliesIndex">Supply index</param>
        /// <param name="i32PrtMarkerSuppliesMarkerIndex">PrtMarkerSuppliesMarkerIndex</param>
        /// <param name="i32PrtMarkerSuppliesColorantIndex">PrtMarkerSuppliesColorantIndex</param>
        /// <param name="i32PrtMarkersSuppliesClass">PrtMarkersSuppliesClass</param>
        /// <param name="i32PrtMarkerSuppliesType">PrtMarkerSuppliesType</param>
        /// <param name="strPrtMarkersSuppliesDescription">PrtMarkersSuppliesDescription</param>
        /// <param name="i32PrtMarkersSuppliesSupplyUnit">PrtMarkersSuppliesSupplyUnit</param>
        /// <param name="i64PrtMarkersSuppliesMaxCapacity">PrtMarkersSuppliesMaxCapacity</param>
        /// <param name="i64PrtMarkersSuppliesLevel">PrtMarkersSuppliesLevel</param>
        /// <param name="i32PrtmarkerNormalizedIndex">PrtmarkerNormalizedIndex</param>
        /// <param name="tonerSerialNumber">TonerSerialNumber</param>
        /// <param name="prtMarkerColorantValue">PrtMarkerColorantValue</param>
        public void InsertByPrinterID(int iPrinterID, DateTime dtCollectedAt, bool blSend, int i32PrtMarkerSuppliesIndex, int i32PrtMarkerSuppliesMarkerIndex, int i32PrtMarkerSuppliesColorantIndex,
            int i32PrtMarkersSuppliesClass, int i32PrtMarkerSuppliesType, string strPrtMarkersSuppliesDescription, int i32PrtMarkersSuppliesSupplyUnit, long i64PrtMarkersSuppliesMaxCapacity, long i64PrtMarkersSuppliesLevel,
            int i32PrtmarkerNormalizedIndex, string tonerSerialNumber, string prtMarkerColorantValue)
        {
            // Fifteen positional arguments, several of them adjacent ints, so order must match
            // ISuppliesDB. A swapped index still compiles.
            devDB.InsertByPrinterID(iPrinterID, dtCollectedAt, blSend, i32PrtMarkerSuppliesIndex, i32PrtMarkerSuppliesMarkerIndex, i32PrtMarkerSuppliesColorantIndex,
            i32PrtMarkersSuppliesClass, i32PrtMarkerSuppliesType, strPrtMarkersSuppliesDescription, i32PrtMarkersSuppliesSupplyUnit, i64PrtMarkersSuppliesMaxCapacity, i64PrtMarkersSuppliesLevel,
            i32PrtmarkerNormalizedIndex, tonerSerialNumber, prtMarkerColorantValue);
        }

        /// <summary>
        /// Returns supplies rows from the database for the specified printerID
        /// </summary>
        /// <param name="iPrinterID">PrinterID of the device</param>
        /// <returns>returns supplies rows</returns>
        public IDataReader GetSuppliesByPrinterID(int iPrinterID)
        {
            // The caller owns and disposes the returned reader.
            return devDB.GetSuppliesByPrinterID(iPrinterID);
        }

        /// <summary>
        /// Returns suppliesID based on printerid
        /// </summary>
        /// <param name="iPrinterID">PrinterID of the device</param>
        /// <param name="prtMarkerIndex">prtMarkerIndex</param>
        /// <param name="prtMarkerSuppliesIndex">prtMarkerSuppliesIndex</param>
        /// <returns>returns suppliesID based on printerid</returns>
        public int GetSuppliesIDBy(int iPrinterID, int prtMarkerIndex, int prtMarkerSuppliesIndex)
        {
            // The value returned when nothing matches is decided by the backend.
            return devDB.GetSuppliesIDBy(iPrinterID, prtMarkerIndex, prtMarkerSuppliesIndex);
        }

        /// <summary>
        /// Returns suppliesID based on printerid
        /// </summary>
        /// <param name="iPrinterID">PrinterID of the device</param>
        /// <returns></returns>
        public int GetSuppliesIDBy(int iPrinterID)
        {
            // Which ID is returned when a device has several supplies rows is decided by the
            // backend.
            return devDB.GetSuppliesIDBy(iPrinterID);
        }

    }
}
