/*
 * Keeps a printer alert history table, deleting rows polled before a cutoff date and adding an
 * alert row only when no identical one is already stored. Both queries are built as SQL text and
 * run through XDADbHelper against the data source name kept by BaseDB. Dates in both statements
 * pass through formatCanonicalDate, so the stored poll dates and the delete cutoff are written in
 * the same form. In addPrinterAlertHistory a select runs first, and the insert runs only when that
 * select finds no matching row.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    internal class HistoricalAlertsDB : BaseDB, IHistoricalAlertsDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public HistoricalAlertsDB(String Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Deletes every history row whose poll date is strictly earlier than the given date, so a
        /// row polled exactly at the cutoff is kept. The result is true whenever ExecuteNonQuery
        /// returns without throwing.
        /// </summary>
        public bool deletePrinterAlertHistoryByDate(System.DateTime pollDateTime)
        {
            string strDbCmd = String.Format("delete from printerAlertHistory where pah_pollDate < '{0}'", formatCanonicalDate(pollDateTime));
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strDbCmd);

            return true;
        }

        /// <summary>
        /// Adds one alert row unless a row with the same printer ID, time, index, severity, code
        /// and description already exists. Sub-unit fields, training level and both dates are not
        /// part of that match, so an alert that repeats with only those values changed is not
        /// stored again.
        /// </summary>
        public int addPrinterAlertHistory(int intPrinterID,
                                 ulong intAlertTime,
                                 int intAlertIndex,
                                 int intAlertSeverityLevel,
                                 int intAlertCode,
                                 int intSubUnit,
                                 int intSubUnitIndex,
                                 int intSubUnitLocation,
                                 int intTrainingLevel,
                                 string strAlertDescription,
                                 System.DateTime dtAlertDate,
                                 System.DateTime dtPollDate)
        {
            int intResults = 0;
            string strDbCmd = "";
            object oScalerResult;

            // Doubles each single quote so the description can sit inside the quoted SQL literals
            // below; for example "Tray's low" becomes "Tray''s low". It is done once, before both
            // commands, so the select and the insert use the same text. A null description throws
            // NullReferenceException here, before any query runs.
            strAlertDescription = strAlertDescription.Replace("\'", "\'\'");

            strDbCmd = "select pah_alertHistoryID from [printerAlertHistory] where ";
            strDbCmd = strDbCmd + " pah_printerID = " + intPrinterID;
            // The ulong alert time is appended as plain decimal digits, with no quotes.
            strDbCmd = strDbCmd + " and pah_time = " + intAlertTime;
            strDbCmd = strDbCmd + " and pah_index = " + intAlertIndex;
            strDbCmd = strDbCmd + " and pah_severityLevel = " + intAlertSeverityLevel;
            strDbCmd = strDbCmd + " and pah_code = " + intAlertCode;
            strDbCmd = strDbCmd + " and pah_description = '" + strAlertDescription + "'";

            // A non-null scalar means a matching row already exists, and the method then returns
            // without writing anything.
            oScalerResult = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strDbCmd);
            if (oScalerResult == null)
            {
                strDbCmd = "insert into [printerAlertHistory] ";
                strDbCmd += " ([pah_printerID], ";
                strDbCmd += " [pah_time], ";
                strDbCmd += " [pah_index], ";
                strDbCmd += " [pah_severityLevel], ";
                strDbCmd += " [pah_code], ";
                strDbCmd += " [pah_subUnit], ";
                strDbCmd += " [pah_subUnitIndex], ";
                strDbCmd += " [pah_subUnitLocation], ";
                strDbCmd += " [pah_trainingLevel], ";
                strDbCmd += " [pah_description], ";
                strDbCmd += " [pah_alertDate], ";
                strDbCmd += " [pah_pollDate] ) ";
                strDbCmd += " values ";
                strDbCmd += " (" + intPrinterID + ", ";
                strDbCmd += intAlertTime + " , ";
                strDbCmd += intAlertIndex + " , ";
                strDbCmd += intAlertSeverityLevel + " , ";
                strDbCmd += intAlertCode + " , ";
                strDbCmd += intSubUnit + " , ";
                strDbCmd += intSubUnitIndex + " , ";
                strDbCmd += intSubUnitLocation + " , ";
                strDbCmd += intTrainingLevel + " , ";
                strDbCmd += "'" + strAlertDescription + "', ";
                // The alert date and poll date go through the same formatCanonicalDate as the
                // delete cutoff, so later date comparisons on pah_pollDate see the same format.
                strDbCmd += "'" + formatCanonicalDate(dtAlertDate) + "', ";
                strDbCmd += "'" + formatCanonicalDate(dtPollDate) + "') ";

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strDbCmd);
            }

            return intResults;
        }

        public int addAlertsHistory(string strMACAddress,
                                 Int32 intAlertTime,
                                 int intAlertIndex,
                                 int intAlertSeverityLevel,
                                 int intAlertCode,
                                 int intSubUnit,
                                 int intSubUnitIndex,
                                 int intSubUnitLocation,
                                 int intTrainingLevel,
                                 string strAlertDescription,
                                 System.DateTime datPollDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deleteHistoricalAlertsByDate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deletePrinterAlertHistoryAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getHistoricalAlertsRangeByMACAddress(string MACAddress, System.DateTime startDate, System.DateTime endDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getPrinterAlertHistoryRangeByPrinterID(int intPrinterID, System.DateTime dtStartDate, System.DateTime dtEndDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetEntriesForExport(int howMany, bool managedDevices)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void MarkEntriesAsExported(List<int> entryIDs)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
