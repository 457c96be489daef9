using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;



namespace Obrefen.CWW.CWWLib
{

    /// <summary>
    /// This class implementes the printer_status_history DB class
    /// </summary>
    public class PrinterStatusHistoryDB : BaseDB, IPrinterStatusHistoryDB
    {
        #region members
        private IPrinterStatusHistoryDB devDB = null;
        #endregion members

        #region constructors

        public PrinterStatusHistoryDB( string Dsn )
            : base( Dsn )
        {
            // CreateDatabaseObject is given the SQL Server type and the compact type, and the
            // result is cast with "as". If it returns an object that does not implement
            // IPrinterStatusHistoryDB, devDB stays null and the first call throws
            // NullReferenceException.
            devDB = CreateDatabaseObject( typeof( CWWLib.Sql.PrinterStatusHistoryDB ),
                                                                  typeof( CWWLib.SqlCe.PrinterStatusHistoryDB ),
                                                                  null ) as IPrinterStatusHistoryDB;
        }

        #endregion constructors
        public void addPrinterStatusHistory( int intPrinterID, long lStatusID, long suppliesStatusID,
            DateTime datPollDate, bool psh_serviceReq, bool psh_offline, bool psh_paperJam, bool psh_doorOpen,
            bool psh_noToner, bool psh_lowToner, bool psh_noPaper, bool psh_lowPaper, bool psh_overduePreventMaint,
            bool psh_inputTrayEmpty, bool psh_outputFull, bool psh_outputNearFull, bool psh_markerSupplyMissing,
            bool psh_outputTrayMissing, bool psh_inputTrayMissing, bool psh_unspecified, bool psh_upAndRunning,
            bool psh_warning, bool psh_testing, bool psh_error, bool psh_printing, bool psh_warmingUp, bool psh_noResponse,
            bool psh_unspecWarn, bool psh_unspecError, bool psh_offlineOnly, bool psh_offlineServiceReq,bool psh_techDispatchReq)
        {
            // The 28 flags are passed on in the same order as the parameter list. They are all
            // bool, so a swapped pair still compiles and records the wrong condition.
            devDB.addPrinterStatusHistory( intPrinterID, lStatusID, suppliesStatusID, datPollDate, psh_serviceReq,
                psh_offline, psh_paperJam, psh_doorOpen, psh_noToner, psh_lowToner, psh_noPaper,
                psh_lowPaper, psh_overduePreventMaint, psh_inputTrayEmpty, psh_outputFull, psh_outputNearFull,
                psh_markerSupplyMissing, psh_outputTrayMissing, psh_inputTrayMissing, psh_unspecified,
                psh_upAndRunning, psh_warning, psh_testing, psh_error, psh_printing, psh_warmingUp, psh_noResponse,
                psh_unspecWarn, psh_unspecError, psh_offlineOnly, psh_offlineServiceReq, psh_techDispatchReq); 
        }

        public bool deletePrinterStatusHistoryAll()
        {
            return devDB.deletePrinterStatusHistoryAll();
        }

        public bool deletePrinterStatusHistoryByDate(DateTime pollDateTime)
        {
            return devDB.deletePrinterStatusHistoryByDate(pollDateTime);
        }

        /// <summary>
        /// The caller owns the returned reader and must dispose it to release the connection.
        /// </summary>
        public IDataReader getPageStatusHistoryByRangeAndPrinterID(int printerID, DateTime vdStartDate, DateTime vdEndDate)
        {
            return devDB.getPageStatusHistoryByRangeAndPrinterID(printerID, vdStartDate, vdEndDate);
        }

        /// <summary>
        /// howMany limits the batch size. Rows read here stay pending until they are passed to
        /// MarkEntriesAsExported, so export them before marking them.
        /// </summary>
        public IDataReader GetEntriesForExport(int howMany, bool managedDevices)
        {
            return devDB.GetEntriesForExport(howMany, managedDevices);
        }

        /// <summary>
        /// Pass the ids that GetEntriesForExport returned, after the export has succeeded. Marking
        /// them first would lose rows if the export then failed.
        /// </summary>
        public void MarkEntriesAsExported(System.Collections.Generic.List<int> entryIDs)
        {
            devDB.MarkEntriesAsExported(entryIDs);
        }
    }
}
