using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;


namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// PrinterServices rows are keyed by ps_PrinterID and joined to printer on p_printerID. Members
    /// that take a serial number act only on in-group rows.
    /// </summary>
    class PrinterServicesDB : BaseDB, IPrinterServicesDB
    {
        #region Constructor
        public PrinterServicesDB(string Dsn)
            : base(Dsn)
        {

        }
        #endregion

        #region Helpers
        private static string EscapeSqlLiteral(string value)
        {
            // Single quotes are doubled for SQL text literals. For example, AB'12 becomes AB''12.
            // A null value gives null, and concatenation then produces an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Interface Implementations
        public bool AMRClearMeterDatesAndCounts(string strSerialNum)
        {
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRRequestedDate = null, ";
            strSQL += "ps_AMRMetersDueDate = null, ";
            // The sent counts are reset to -1, not null. Together with the null dates, this marks
            // the meters as never sent.
            strSQL += "ps_AMRTotalMeterSentCount = -1, ";
            strSQL += "ps_AMRTotalMeterSentDate = null, ";
            strSQL += "ps_AMRTotalMeterLastSentAttempt\t= null, ";
            strSQL += "ps_AMRBlackMeterSentCount = -1, ";
            strSQL += "ps_AMRBlackMeterSentDate = null, ";
            strSQL += "ps_AMRBlackMeterLastSentAttempt\t= null, ";
            strSQL += "ps_AMRColorMeterSentCount = -1, ";
            strSQL += "ps_AMRColorMeterSentDate = null, ";
            strSQL += "ps_AMRColorMeterLastSentAttempt\t= null";
            // Every serial-number query matches only in-group rows. A printer with ps_InGroup = 0
            // is never touched or found by serial number.
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) +
                "' and PrinterServices.ps_InGroup=" + 1;

            // ExecuteScalar runs the UPDATE and its result is ignored. The method returns true
            // whenever no exception is thrown, even if no row matched.
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            return true;
        }
        public bool ASRClearMeterDatesAndCounts(string strSerialNum)
        {
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_ASRTotalMeterSentCount = -1, ";
            strSQL += "ps_ASRTotalMeterSentDate = null, ";
            strSQL += "ps_ASRTotalMeterLastSentAttempt\t= null, ";
            strSQL += "ps_ASRBlackMeterSentCount = -1, ";
            strSQL += "ps_ASRBlackMeterSentDate = null, ";
            strSQL += "ps_ASRBlackMeterLastSentAttempt\t= null, ";
            strSQL += "ps_ASRColorMeterSentCount = -1, ";
            strSQL += "ps_ASRColorMeterSentDate = null, ";
            strSQL += "ps_ASRColorMeterLastSentAttempt\t= null, ";
            // The ASR clear also resets both publish dates, so the printer becomes due for
            // publishing again through the null-date fallback.
            strSQL += "ps_ASRLastPublishDate\t= null, ";
            strSQL += "ps_ASRLastPublishAttemptDate\t= null";
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + 
                "' and PrinterServices.ps_InGroup=" + 1;
            
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            return true;
        }
        public int getRegStatusBySerialNumber(string strSerialNum)
        {
            string strSQL = "";
            strSQL += "select ps_RegistrationStatus from PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;

            object o = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
            // Returns -1 when no in-group row matches, or when the value is not an int (for
            // example DBNull).
            if (o is int)
                return (int)o;

            return -1;
        }
        public IDataReader getPrinterBySerialNumber(string strSerialNumber)
        {
            string strSQL = "";
            strSQL += "select * from printer ";
            strSQL += "inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID ";
            // Here the flag is written as true.ToString(), so the SQL text reads ps_InGroup=True,
            // while other methods write 1.
            strSQL += "where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNumber) + "' and PrinterServices.ps_InGroup=" + true.ToString();

        	// The caller owns the returned reader and must close it.
        	return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }
        public bool getInGroupStatusByPrinterID(int iPrinterID)
        {
            object val = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "select ps_InGroup from PrinterServices where ps_PrinterID = " + iPrinterID.ToString());
            // A missing row or a DBNull value returns false, the same as an explicit 0.
            if ((val is bool) && (bool)val == true)
                return true;
            else
                return false;
        }
        public IDataReader getInGroupPrinterIDs()
        {
            // (true ? 1 : 0) is always 1. IDs below 100 are excluded, as in the other
            // fleet-wide queries.
            string strSQL = "select ps_PrinterID from PrinterServices where" +
                " (ps_PrinterID >= 100) and (ps_InGroup = " + (true ? 1 : 0) + ")";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }

        public IDataReader getInGroupDevices()
        {
            string strSQL = "";
            strSQL += "select * from PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "where (ps_PrinterID >= 100) and (ps_InGroup = " + (true ? 1 : 0) + ")";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }
        public IDataReader GetPrintersForForcedDataExport()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // The string has no format placeholders, so AppendFormat appends it unchanged.
            sqlBuilder.AppendFormat("select ps_PrinterID from PrinterServices " +
                "where (ps_PrinterID >= 100) and " +
                "(ps_ForceXSMExport = 1)");

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlBuilder.ToString());
        }

        public bool ResetForcePrinterDataExportBit()
        {
            try
            {
                
                // Only rows currently flagged are cleared, so running this twice has no further
                // effect.
                string strReset = "UPDATE PrinterServices SET PrinterServices.ps_ForceXSMExport = 0 " +
                    "where ps_ForceXSMExport = 1";
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strReset);

                return true;
            }
            catch (OleDbException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            return false;
        }

        public void updateInGroupStatusByPrinterID(int iPrinterID, bool blEnable)
        {
            string strSQL = null;
            if (blEnable)
            {
                // The tab after "set" serves as the separator between the keyword and the column
                // name.
                strSQL = "update PrinterServices set" +
                                "\tps_InGroup = " + (true ? 1 : 0) + " where ps_PrinterID = " + iPrinterID.ToString();
            }
            else
            {
                // (false ? 1 : 0) is always 0.
                strSQL = "update PrinterServices set" +
                            "\tps_InGroup = " + (false ? 1 : 0) + " where ps_PrinterID = " + iPrinterID.ToString();
            }

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }
        public bool updateRegistrationStatusBySerNum(string strSerialNumber, int intRegStatus)
        {
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "set PrinterServices.ps_RegistrationStatus = " + intRegStatus.ToString();
            strSQL += " where printer.p_serialNumber='" + EscapeSqlLiteral(strSerialNumber) + "' and PrinterServices.ps_InGroup=" + 1;

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
            return true;
        }
        public bool updateAMRMetersDueBySerNum(string strSerialNum, bool blnMetersDue)
        {
            // Convert.ToInt32 maps true to 1 and false to 0.
            int iBit = Convert.ToInt32(blnMetersDue);

            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET PrinterServices.ps_AMRMetersDue = " + iBit;
            strSQL += " where printer.p_serialNumber='" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            return true;
        }
        public bool updateAMRDueDateAndRequestDateBySerNum(string strSerialNum, 
            System.DateTime dtDropDeadDate, System.DateTime dtMeterRequestDate)
        {
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            // Both dates go through formatCanonicalDate and are quoted as text literals.
            strSQL += "set PrinterServices.ps_AMRRequestedDate = " +
                "'" + BaseDB.formatCanonicalDate(dtMeterRequestDate) + "'";
            strSQL += ", PrinterServices.ps_AMRMetersDueDate = " +
                "'" + BaseDB.formatCanonicalDate(dtDropDeadDate) + "'";
            strSQL += " where printer.p_serialNumber='" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            return true;
        }

        public int updateAMRMetersSentCountAndDateBySerNum(string strSerialNum,
            DateTime dtNow, bool blMetersTransmittedToEHSuccessfully)
        {
            System.Convert.ToInt32(blMetersTransmittedToEHSuccessfully);

            //update ps_AMRTotalMeterTransDate
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRTotalMeterLastSentAttempt='" + BaseDB.formatCanonicalDate(dtNow)
                    + "'";
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
        
            //update ps_AMRBlackMeterTransDate
            strSQL = "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRBlackMeterLastSentAttempt='" + BaseDB.formatCanonicalDate(dtNow)
                + "'";
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            // The black-meter stamp applies only when the mono page count is non-negative. A
            // printer reporting a negative mono count keeps its old black-meter values.
            strSQL += " and p_pageCountMono >= 0"; //only update if relevant
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //update ps_AMRColorMeterTransDate
            strSQL = "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRColorMeterLastSentAttempt='" + BaseDB.formatCanonicalDate(dtNow)
                + "'";
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            // The same rule applies to colour: a negative p_pageCountColor leaves every colour
            // field untouched.
            strSQL += " and p_pageCountColor >= 0"; //only update if relevant
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //if failed, simply return true if db opt successful
            if (blMetersTransmittedToEHSuccessfully == false)
                return (int)VarTypeValues.Success;

            //update ps_AMRTotalMeterTransDate
            strSQL = "UPDATE PrinterServices INNER JOIN printer ";
            // Sent dates and counts are written only after a successful transmission. The attempt
            // stamps above are always written first, so a failure leaves the previous sent values
            // alone but records the try.
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRTotalMeterSentDate='" + BaseDB.formatCanonicalDate(dtNow) + "', ";
            // The count is copied from printer.p_pageCount in the same statement that sets the
            // date, so the date and the count stay paired.
            strSQL += "ps_AMRTotalMeterSentCount = printer.p_pageCount";
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //update ps_AMRBlackMeterTransDate
            strSQL = "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRBlackMeterSentDate='" + BaseDB.formatCanonicalDate(dtNow) + "', ";
            strSQL += "ps_AMRBlackMeterSentCount = p_pageCountMono ";
            strSQL += "where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            strSQL += " and p_pageCountMono >= 0"; //only update if relevant
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //update ps_AMRColorMeterTransDate
            strSQL = "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_AMRColorMeterSentDate='" + BaseDB.formatCanonicalDate(dtNow) + "', ";
            strSQL += "ps_AMRColorMeterSentCount = p_pageCountColor ";
            strSQL += "where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;
            strSQL += " and p_pageCountColor >= 0"; //only update if relevant
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            return (int)VarTypeValues.Success;
        }
        public bool updateAMRSrcSysIDBySerNum(string strSerialNum, string strSrcSysID)
        {
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET PrinterServices.ps_AMRSrcSysID = '" + EscapeSqlLiteral(strSrcSysID) + "' ";
            strSQL += "where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNum) + "' and PrinterServices.ps_InGroup=" + 1;

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);

            return true;
        }
        public bool UpdateForcePrinterDataExportBit(int printerId, bool value)
        {
            try
            {
                int convertedBit = value ? 1 : 0;
                // This update does not filter on ps_InGroup, so out-of-group printers can be
                // flagged too.
                string strSQL = "UPDATE PrinterServices SET PrinterServices.ps_ForceXSMExport = " + convertedBit;
                strSQL += " where ps_PrinterId = " + printerId;

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);

                return true;
            }
            catch (OleDbException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            
            return false;
        }

        public void updateRegistrationStatusByPrinterID(int iPrinterID, int iRegStatus)
        {
            // By printer ID, the registration status is written whether or not the printer is in
            // the group.
            string strSQL = "update PrinterServices" +
                            "\tset\tps_RegistrationStatus = " +
                                iRegStatus.ToString() +
                            " where ps_PrinterID = " + iPrinterID.ToString();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }
        public void updateServiceBitsByPrinterID(int iPrinterID, bool blAMREnabled, bool blASREnabled, 
            bool blRMRDEnabled)
        {
            int iAMREnabled = Convert.ToInt32(blAMREnabled);
            int iASREnabled = Convert.ToInt32(blASREnabled);
            int iRMRDEnabled = Convert.ToInt32(blRMRDEnabled);
            
            string strSQL = "";
            strSQL += "update PrinterServices ";
            strSQL += "set ps_AMREnabled = " + iAMREnabled.ToString();
            strSQL += ", ps_ASREnabled = " + iASREnabled.ToString();
            strSQL += ", ps_RMRDEnabled = " + iRMRDEnabled.ToString();
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }

        public void updateIntervalsByPrinterID(int iPrinterID, int iEdgeCollectionInterval, 
            int iEdgePublishInterval, int iCWWCollectIntervalHours, 
            int iCWWPublishIntervalHours)
        {
            string strSQL = "";
            strSQL += "update PrinterServices ";
            strSQL += "set ps_ASREdgeCollectionInterval = " + iEdgeCollectionInterval.ToString();
            strSQL += ", ps_ASREdgePublishInterval = " + iEdgePublishInterval.ToString();
            strSQL += ", ps_ASRCollectionIntervalHrs = " + iCWWCollectIntervalHours.ToString();
            strSQL += ", ps_ASRPublishIntervalHrs = " + iCWWPublishIntervalHours.ToString();
            // Unlike updateServiceBitsByPrinterID, the by-ID interval update only changes in-group
            // rows.
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString() + " and ps_InGroup=" + 1;

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }

        public void updateIntervalsBySerNum(string strSerialNumber, int iEdgeCollectionInterval, 
            int iEdgePublishInterval, int iCWWCollectIntervalHours, 
            int iCWWPublishIntervalHours)
        {
            string strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "set ps_ASREdgeCollectionInterval = " + iEdgeCollectionInterval.ToString();
            strSQL += ", ps_ASREdgePublishInterval = " + iEdgePublishInterval.ToString();
            strSQL += ", ps_ASRCollectionIntervalHrs = " + iCWWCollectIntervalHours.ToString();
            strSQL += ", ps_ASRPublishIntervalHrs = " + iCWWPublishIntervalHours.ToString();
            strSQL += " where printer.p_serialNumber = '" + EscapeSqlLiteral(strSerialNumber) + "' and ps_InGroup=" + 1;

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }

        public void updateServiceBitAMREnabledByPrinterID(int iPrinterID, bool blAMREnabled)
        {
            int iAMREnabled = Convert.ToInt32(blAMREnabled);

            string strSQL = "";
            strSQL += "update PrinterServices ";
            strSQL += "set ps_AMREnabled = " + iAMREnabled.ToString();
            // The filter text is ps_InGroup=True here, not the numeric 1 used by the ASR variant.
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString() + " and ps_InGroup=" + true.ToString();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }
        public void updateServiceBitASREnabledByPrinterID(int iPrinterID, bool blASREnabled)
        {
            int iASREnabled = Convert.ToInt32(blASREnabled);
            
            string strSQL = "";
            strSQL += "update PrinterServices ";
            strSQL += "set ps_ASREnabled = " + iASREnabled.ToString();
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString() + " and ps_InGroup=" + 1;

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
        }

        public System.Data.IDataReader GetServiceEnabledPrinters(bool inscope)
        {
            string strSQL = "";
            strSQL += "select p_printerID, p_macAddress, p_ipAddress, p_ipxNetwork, p_ipxAddress, p_type, p_sysObjectID, p_lastComm, p_uniqueID from printer ";
            strSQL += "inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID ";

            // inscope selects in-group rows (1) or out-of-group rows (0). Both branches still
            // require Registered status and an enabled service.
            if (inscope)
                strSQL += "where ps_InGroup=" + 1;
            else
                strSQL += "where ps_InGroup=" + 0;

            strSQL += " and ps_RegistrationStatus=" + ((int)eRegistrationStatus.Registered).ToString();
                
            // This produces "(ps_AMREnabled = 1 or ps_ASREnabled = 1)", so one enabled service is
            // enough.
            strSQL += String.Format(" and (ps_AMREnabled = {0} or ps_ASREnabled = {1})", 1, 1);
                
            strSQL += " and (p_printerID >= 100)";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }

        public List<int> GetPrinterIDsInGroupByRegistrationStatus(int registrationStatus)
        {
            string strSQL = "select ps_PrinterID from PrinterServices where" +
                " (ps_PrinterID >= 100) and (ps_InGroup = " + (true ? 1 : 0) + ") and" +
                " (ps_RegistrationStatus = @registrationStatus)";

            List<int> listPrinterIDs = new List<int>();
            // The status is passed as a parameter rather than concatenated into the SQL.
            using (IDataReader dr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL,
                new KeyValuePair<string, object>("@registrationStatus", registrationStatus)))
            {
                while (dr.Read())
                {
                    // Values that are not int, such as DBNull, are skipped, so the list may be
                    // shorter than the row count. An empty result gives an empty list, not null.
                    if (dr.GetValue(0) is int)
                        listPrinterIDs.Add((int)dr.GetValue(0));
                }
            }
            return listPrinterIDs;
        }

        public IDataReader GetASRPrintersRequiringMarkers(System.DateTime dtTimeNow)
        {
            // The window is measured from DateTime.Now, not from dtTimeNow. A null
            // ps_ASRMarkersLastRead is replaced by now minus one year, about 8760 hours, so a
            // printer that has never been read qualifies unless its collection interval is larger
            // than that.
            DateTime dtNow = DateTime.Now;
            DateTime dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold = dtNow.AddYears(-1);

            #region -- Updates printers that have colorants and black w/ ciu < 98%
            string strSQLUpdate = "";
            strSQLUpdate += "UPDATE PrinterServices ";
            strSQLUpdate += "SET ps_ASRMarkersLastReadAttempt = '" + BaseDB.formatCanonicalDate(dtNow) + "'";
            strSQLUpdate += " where (ps_InGroup=" + 1 + ") ";
            strSQLUpdate += " and (ps_RegistrationStatus=" + ((int)eRegistrationStatus.Registered).ToString() + ") ";
            strSQLUpdate += " and (ps_ASREnabled=" + 1 + ") ";

            // Only printers whose markers were last read at least the collection interval ago;
            // printers never read are treated as last read a year ago.

            strSQLUpdate +=
                String.Format(" and (DateDiff(\"H\", iif(IsNull(ps_ASRMarkersLastRead), '{0}', ps_ASRMarkersLastRead), '{1}') >= ps_ASRCollectionIntervalHrs)",
                BaseDB.formatCanonicalDate(dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold),
                BaseDB.formatCanonicalDate(dtNow));

            // Both this update and the select below exclude IDs below 100. Keep the two filter
            // lists identical, or the stamped rows and the returned rows will drift apart.
            strSQLUpdate += " and (ps_printerID >= 100)";

            // This update runs before the select below and uses the same filters and the same
            // dtNow. The rows stamped here are therefore exactly the rows returned. Stamping
            // ps_ASRMarkersLastReadAttempt does not change ps_ASRMarkersLastRead, so the select
            // still finds them.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQLUpdate);
            #endregion

            string strSQL = "";
            strSQL += "select p_printerID, p_macAddress, p_ipAddress, p_ipxNetwork, p_ipxAddress, p_type, p_sysObjectID, p_lastComm, p_uniqueID from printer ";
            strSQL += "inner join PrinterServices on printer.p_printerid = PrinterServices.ps_PrinterID";
            strSQL += " where (ps_InGroup=" + 1 + ") ";
            strSQL += " and (ps_RegistrationStatus=" + ((int)eRegistrationStatus.Registered).ToString() + ") ";
            strSQL += " and (ps_ASREnabled=" + 1 + ") ";

            // Only printers whose markers were last read at least the collection interval ago;
            // printers never read are treated as last read a year ago.
            strSQL +=
                String.Format(" and (DateDiff(\"H\", iif(IsNull(ps_ASRMarkersLastRead), '{0}', ps_ASRMarkersLastRead), '{1}') >= ps_ASRCollectionIntervalHrs)",
                BaseDB.formatCanonicalDate(dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold),
                BaseDB.formatCanonicalDate(dtNow));
            
            strSQL += " and (ps_printerID >= 100)";

            // The caller owns the returned reader and must dispose of it to release the
            // connection.
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }

        public bool DetermineSendToEdgeStatusByPrinterID(int iPrinterID, DateTime dtCurrentDate)
        {
            DateTime dtNow = DateTime.Now;
            // As in GetASRPrintersToPublish, a null last-read date counts as one year before
            // DateTime.Now. For example, with a 24-hour interval, a never-read printer gives
            // DateDiff of about 8760, which is at least 24, so it is due.
            DateTime dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold = dtNow.AddYears(-1);
            string strSQL = "";
            strSQL += "select ps_PrinterID from PrinterServices where ";
            strSQL += "ps_PrinterID=" + iPrinterID.ToString();
            strSQL += " and ps_ASREnabled=" + (true ? 1 : 0); // 1, if true = 0, if false.

            // Check if the markers were last read at least the collection interval ago;
            // printers never read are treated as last read a year ago.

                strSQL +=
                String.Format(" and (DateDiff(\"H\", iif(IsNull(ps_ASRMarkersLastRead), '{0}', ps_ASRMarkersLastRead), '{1}') >= ps_ASRCollectionIntervalHrs)",
                BaseDB.formatCanonicalDate(dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold),
                BaseDB.formatCanonicalDate(dtNow));
            
            object val = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            // Any returned row means the printer is due. No row, or a null result, gives false.
            if (val is int)
                return true;

            return false;
        }
        public bool GetASREnabledByPrinterID(int iPrinterID)
        {
            string strSQL = "select ps_ASREnabled from PrinterServices where ps_PrinterID = " + iPrinterID.ToString();
            
            object val = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
            // Null, DBNull or a non-bool value returns false.
            if ((val is bool) && (bool)val == true)
                return true;

            return false;
        }


        public void UpdateMarkersLastReadByPrinterID(int iPrinterID, DateTime dtReadDate)
        {
            string strSQL = "";
           
            // update ps_ASRMarkersLastRead 
            strSQL = "";
            strSQL += "UPDATE PrinterServices ";
            // Writing this date restarts the collection interval used by
            // GetASRPrintersRequiringMarkers and DetermineSendToEdgeStatusByPrinterID.
            strSQL += "SET ps_ASRMarkersLastRead = '" + BaseDB.formatCanonicalDate(dtReadDate) + "'";
            strSQL += " where ps_PrinterID=" + iPrinterID.ToString();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);

        }

        public IDataReader GetASRPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess)
        {
            DateTime dtNow = DateTime.Now;
            // The fallback publish date is one year before DateTime.Now, so a printer that has
            // never published is selected when its publish interval is at most about 8760 hours.
            DateTime dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold = dtNow.AddYears(-1);
            
            string strSQL = "";
            strSQL += "select * from PrinterServices ";
            strSQL += "inner join printer on PrinterServices.ps_PrinterID = printer.p_printerID where ";
            strSQL += "ps_InGroup=" + 1;
            strSQL += " and ps_RegistrationStatus=" + ((int)eRegistrationStatus.Registered).ToString();
            strSQL += " and ps_ASREnabled=" + 1;
            strSQL += " and p_printerID>=100 ";


            //Things below are only used if the call is being made from "CWWDataProcess.exe"..if it is being called from the "Console" for this
            //purpose then we want publish information regardless of the times. So if the bool is true we need to check and see when the last
            //time we published information for this instance..if we have already published in the last "x" amount of time that the printer
            //is configured for we do not want to export...
            if (blRunningInSchedProcess == true)
            {
                // ps_ASRLastPublishDate is compared, not the attempt date. A failed publish
                // attempt leaves the printer selectable on the next pass.
                strSQL += String.Format(" and (DateDiff(\"H\", iif(IsNull(ps_ASRLastPublishDate), '{0}', ps_ASRLastPublishDate), '{1}') >= ps_ASRPublishIntervalHrs)",
                        BaseDB.formatCanonicalDate(dtLastFullCollectionDateForPrintersWithMarkersBelowAlertThreshold),
                        BaseDB.formatCanonicalDate(dtNow));
            }

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }

        public void updateASRMetersSentCountAndDateByPrinterID(int iPrinterID,
            DateTime dtNow, bool blASRMetersTransmittedToEHSuccessfully)
        {
            string strSQL = "";

            //update ps_ASRTotalMeterTransDate
            strSQL = "";
            strSQL += "UPDATE PrinterServices ";
            strSQL += "SET ps_ASRTotalMeterLastSentAttempt='" + BaseDB.formatCanonicalDate(dtNow)
                    + "'";
            // The total-meter attempt uses no join, so it is written even when no printer row
            // matches. The black and colour steps below need the join because they test page
            // counts.
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
            
            //update ps_ASRBlackMeterTransDate
            strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_ASRBlackMeterLastSentAttempt='" + BaseDB.formatCanonicalDate(dtNow)
                + "'";
            // These by-ID updates do not filter on ps_InGroup, unlike the serial-number variants.
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();
            strSQL += " and p_pageCountMono >= 0"; //only update if relevant

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //update ps_ASRColorMeterTransDate
            strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_ASRColorMeterLastSentAttempt='" + BaseDB.formatCanonicalDate(dtNow)
                + "'";
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();
            strSQL += " and p_pageCountColor >= 0"; //only update if relevant

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
            
            //if failed, simply return
            if (blASRMetersTransmittedToEHSuccessfully == false)
                return;

            //update ps_ASRTotalMeterTransDate
            strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_ASRTotalMeterSentDate='" + BaseDB.formatCanonicalDate(dtNow) + "', ";
            // The total count is copied without a non-negative check, unlike the black and colour
            // steps.
            strSQL += "ps_ASRTotalMeterSentCount = printer.p_pageCount";
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //update ps_ASRBlackMeterTransDate
            strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_ASRBlackMeterSentDate='" + BaseDB.formatCanonicalDate(dtNow) + "', ";
            strSQL += "ps_ASRBlackMeterSentCount = p_pageCountMono ";
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();
            strSQL += " and p_pageCountMono >= 0"; //only update if relevant

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //update ps_ASRColorMeterTransDate
            strSQL = "";
            strSQL += "UPDATE PrinterServices INNER JOIN printer ";
            strSQL += "ON PrinterServices.ps_PrinterID = printer.p_printerID ";
            strSQL += "SET ps_ASRColorMeterSentDate='" + BaseDB.formatCanonicalDate(dtNow) + "', ";
            strSQL += "ps_ASRColorMeterSentCount = p_pageCountColor ";
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();
            strSQL += " and p_pageCountColor >= 0"; //only update if relevant

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
        }

        public void UpdateASRSuppliesPublishDatesByPrinterID(int iPrinterID,
            DateTime dtNow, bool blASRSuppliesTransmittedToEHSuccessfully)
        {
            //update ps_ASRLastPublishAttemptDate
            string strSQL = "";
            strSQL += "UPDATE PrinterServices ";
            strSQL += "SET ps_ASRLastPublishAttemptDate='" + BaseDB.formatCanonicalDate(dtNow) + "'";
            strSQL += " where ps_PrinterID = " + iPrinterID.ToString();

            // The attempt date is always written, whatever the outcome. Only the last-publish date
            // below depends on success.
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            //if data transmitted successfully, update last-publish date
            //otherwise, simply return
            if (blASRSuppliesTransmittedToEHSuccessfully == true)
            {
                //only update the last publish date as dump to SDH was successful.
                strSQL = "";
                // ps_ASRLastPublishDate advances only on success, and GetASRPrintersToPublish
                // measures its interval from that date.
                strSQL += "UPDATE PrinterServices ";
                strSQL += "SET ps_ASRLastPublishDate='" + BaseDB.formatCanonicalDate(dtNow) + "'";
                strSQL += "where ps_PrinterID = " + iPrinterID.ToString();

                XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
            }
        }

        public IDataReader GetByPrinterID(int iPrinterID)
        {
            string strSQL = "select * from PrinterServices where ps_PrinterID=" + iPrinterID.ToString();

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }

        public IDataReader GetRegisteredPrinters()
        {
            string strSQL = "";
            strSQL += "select p_printerID from printer ";
            strSQL += "inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID ";
            strSQL += "where ps_InGroup=" + 1;
            // Printers pending reregistration count as registered here, along with fully
            // registered ones.
            strSQL += " and ps_RegistrationStatus in (" + ((int)eRegistrationStatus.ReregistrationPending).ToString() + "," +
                ((int)eRegistrationStatus.Registered).ToString() + ")";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }

        public IDataReader GetAllPrinters()
        {
            string strSQL = "";
            // The group and registration flags are not checked. Only IDs below 100 are left out.
            strSQL += "select p_printerID, p_macAddress, p_ipAddress, p_ipxNetwork, p_ipxAddress, p_type, p_sysObjectID, p_lastComm, p_uniqueID from printer where (p_printerID >= 100)";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL);
        }
        #region NOT_YET_SUPPORTED
        public System.Data.IDataReader getFailedToReadMeterPrinters(int iDayThreshold)
        {
            // Every member in this region throws a plain Exception when called, so callers must
            // not reach these members for this store.
            throw new Exception("The method or operation is not implemented.");
        }
        public System.Data.IDataReader GetRMRDEnabledPrinters()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader GetRMRDPrintersToPublish(DateTime dtTimeNow, bool blRunningInSchedProcess)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader GetServiceEnabledPrinters()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool RMRDClearDB(string strSerialNum)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateRMRDIntervalsByPrinterID(int iPrinterID, int iEdgePublishInterval, int iCWWPublishIntervalHours)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateRMRDIntervalsBySerNum(string strSerialNumber, int iEdgePublishInterval, int iCWWPublishIntervalHours)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateRMRDP2PublishDatesByPrinterID(int iPrinterID, System.DateTime dtNow,
            bool blDataTransmittedToEHSuccessfully, DateTime? dtDateOfLastFault, int iFaultCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateRMRDPublishDatesByPrinterID(int iPrinterID, System.DateTime dtNow,
            bool blDataTransmittedToEHSuccessfully)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateServiceBitRMRDEnabledByPrinterID(int iPrinterID, bool blRMRDEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateServiceBitsBySerNum(string strSerialNumber, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #endregion
    }
}
