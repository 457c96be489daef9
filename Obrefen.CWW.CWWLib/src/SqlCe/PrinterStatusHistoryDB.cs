using System;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Summary description for PrinterStatusHistoryDB.
    /// </summary>
    internal class PrinterStatusHistoryDB : BaseDB, IPrinterStatusHistoryDB
    {
        /// <summary>
        /// Constructor for the PrinterStatusHistoryDB class
        /// </summary>
        public PrinterStatusHistoryDB(string Dsn)
            : base(Dsn)
        {
        }
        #region IPrinterStatusHistoryDB Members

        /// <summary>
        /// Appends one status history row built as a single SQL text from thirty-one values plus
        /// the poll date.
        /// </summary>
        public void addPrinterStatusHistory(int intPrinterID, long lStatusID, long suppliesStatusID, DateTime datPollDate, bool psh_serviceReq, bool psh_offline, bool psh_paperJam, bool psh_doorOpen, bool psh_noToner, bool psh_lowToner, bool psh_noPaper, bool psh_lowPaper, bool psh_overduePreventMaint, bool psh_inputTrayEmpty, bool psh_outputFull, bool psh_outputNearFull, bool psh_markerSupplyMissing, bool psh_outputTrayMissing, bool psh_inputTrayMissing, bool psh_unspecified, bool psh_upAndRunning, bool psh_warning, bool psh_testing, bool psh_error, bool psh_printing, bool psh_warmingUp, bool psh_noResponse, bool psh_unspecWarn, bool psh_unspecError, bool psh_offlineOnly, bool psh_offlineServiceReq, bool psh_techDispatchReq)
        {
            StringBuilder strSql = new StringBuilder("insert into [printerStatusHistory] ");
            strSql.Append("( [psh_printerID],[psh_statusID],[psh_suppliesStatusID],[psh_pollDate],[psh_serviceReq],[psh_offline],[psh_paperJam],[psh_doorOpen],[psh_noToner],[psh_lowToner],[psh_noPaper],[psh_lowPaper],[psh_overduePreventMaint],[psh_inputTrayEmpty],[psh_outputFull],[psh_outputNearFull],[psh_markerSupplyMissing],[psh_outputTrayMissing],[psh_inputTrayMissing],[psh_unspecified],[psh_upAndRunning],[psh_warning],[psh_testing],[psh_error],[psh_printing],[psh_warmingUp],[psh_noResponse],[psh_unspecWarn],[psh_unspecError],[psh_offlineOnly],[psh_offlineServiceReq],[psh_techDispatchReq])");
            strSql.Append("values (");
            // Values must follow the column list one for one; adding a flag means adding it in the
            // same position in both places.
            AddOleDbValue(ref strSql, intPrinterID);
            // Status ID is appended second and supplies status ID third, as the column list
            // names psh_statusID before psh_suppliesStatusID.
            AddOleDbValue(ref strSql, lStatusID);
            AddOleDbValue(ref strSql, suppliesStatusID);
            AddOleDbValue(ref strSql, datPollDate);
            AddOleDbValue(ref strSql, psh_serviceReq);
            AddOleDbValue(ref strSql, psh_offline);
            AddOleDbValue(ref strSql, psh_paperJam);
            AddOleDbValue(ref strSql, psh_doorOpen);
            AddOleDbValue(ref strSql, psh_noToner);
            AddOleDbValue(ref strSql, psh_lowToner);
            AddOleDbValue(ref strSql, psh_noPaper);
            AddOleDbValue(ref strSql, psh_lowPaper);
            AddOleDbValue(ref strSql, psh_overduePreventMaint);
            AddOleDbValue(ref strSql, psh_inputTrayEmpty);
            AddOleDbValue(ref strSql, psh_outputFull);
            AddOleDbValue(ref strSql, psh_outputNearFull);
            AddOleDbValue(ref strSql, psh_markerSupplyMissing);
            AddOleDbValue(ref strSql, psh_outputTrayMissing);
            AddOleDbValue(ref strSql, psh_inputTrayMissing);
            AddOleDbValue(ref strSql, psh_unspecified);
            AddOleDbValue(ref strSql, psh_upAndRunning);
            AddOleDbValue(ref strSql, psh_warning);
            AddOleDbValue(ref strSql, psh_testing);
            AddOleDbValue(ref strSql, psh_error);
            AddOleDbValue(ref strSql, psh_printing);
            AddOleDbValue(ref strSql, psh_warmingUp);
            AddOleDbValue(ref strSql, psh_noResponse);
            AddOleDbValue(ref strSql, psh_unspecWarn);
            AddOleDbValue(ref strSql, psh_unspecError);
            AddOleDbValue(ref strSql, psh_offlineOnly);
            AddOleDbValue(ref strSql, psh_offlineServiceReq);
            AddOleDbValue(ref strSql, psh_techDispatchReq);
            // Each AddOleDbValue call leaves a trailing separator, so the last character is
            // dropped before the closing parenthesis.
            strSql = strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(")");
            try
            {
                // Only InvalidOperationException is caught and discarded, so a failed insert of
                // that kind is silent to the caller; other exceptions still propagate.
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString());
            }
            catch (InvalidOperationException ioe)
            {
                ioe.ToString();
            }
        }

        public bool deletePrinterStatusHistoryByDate(DateTime pollDateTime)
        {
            // Rows strictly older than pollDateTime are removed; a row polled at exactly that
            // instant is kept. The date is written into the SQL text through formatCanonicalDate.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, "delete from printerStatusHistory where psh_pollDate < '" + formatCanonicalDate(pollDateTime) + "'");
            // Returns true whenever no exception is thrown, even if no row matched.
            return true;
        }

        public bool deletePrinterStatusHistoryAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getPageStatusHistoryByRangeAndPrinterID(int printerID, DateTime vdStartDate, DateTime vdEndDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetEntriesForExport(int howMany, bool managedDevices)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void MarkEntriesAsExported(System.Collections.Generic.List<int> entryIDs)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
