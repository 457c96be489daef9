using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Per-printer supplies activation state: the activity type, the last attempt, last refresh and
	/// last flip-flop times, and a flip-flop count. The readers expect at most one row per printer;
	/// ExecuteScalar returns only the first row.
	/// </summary>
	class SuppliesActivationDB : BaseDB, ISuppliesActivationDB
    {
        public SuppliesActivationDB(string Dsn) : base(Dsn)
        {
        }

        public void AddRow(int printerId, SuppliesActivationActivity activity)
        {
            StringBuilder sqlBuff = new StringBuilder("insert into [SuppliesActivation]");
            sqlBuff.Append("( [sa_printerID], [sa_activityType]");
            sqlBuff.Append(") values ( ");
            // AddOleDbValue is followed by a strip of one trailing character below, so each call
            // is expected to add a value plus a single separator.
            AddOleDbValue(ref sqlBuff, printerId);
            AddOleDbValue(ref sqlBuff, (int)activity);

            // Removing the trailing separator to make the statement valid.
            sqlBuff = sqlBuff.Remove(sqlBuff.Length - 1, 1);
            sqlBuff.Append(")");

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlBuff.ToString());
        }

        /// <summary>
        /// The timestamp goes into the column that matches the activity, so a refresh fills
        /// sa_lastRefresh and any other activity fills sa_lastAttempt.
        /// </summary>
        public void AddRow(int printerId, SuppliesActivationActivity activity, DateTime timeStamp)
        {
            string dateTimeColumn = GetDateTimeColumnByActivity(activity);

            StringBuilder sqlBuff = new StringBuilder("insert into [SuppliesActivation]");
            sqlBuff.Append(String.Format("( [sa_printerID], [sa_activityType], [{0}]", dateTimeColumn));
            sqlBuff.Append(") values ( ");
            AddOleDbValue(ref sqlBuff, printerId);
            AddOleDbValue(ref sqlBuff, (int)activity);
            AddOleDbValue(ref sqlBuff, timeStamp);

            // Removing the trailing separator to make the statement valid.
            sqlBuff = sqlBuff.Remove(sqlBuff.Length - 1, 1);
            sqlBuff.Append(")");

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlBuff.ToString());
        }

        /// <summary>
        /// Removes every row for the printer. Returns false only for the two exception types caught
        /// here; any other database error propagates.
        /// </summary>
        public bool DeleteRow(int printerId)
        {
            try
            {
                string strSQL = "delete from SuppliesActivation where sa_PrinterID=" + printerId.ToString();
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Dictionary.Add throws if two rows share a printer ID, so duplicate rows for a printer
        /// and activity make this call fail.
        /// </summary>
        public Dictionary<int, DateTime?> GetPrintersByActivity(SuppliesActivationActivity activity)
        {
            string dateTimeColumn = GetDateTimeColumnByActivity(activity);

            // The column name comes from the fixed list in GetDateTimeColumnByActivity, which
            // keeps this formatted SQL limited to known identifiers.
            string strSQL = String.Format("select sa_printerId, {0} from SuppliesActivation where sa_activityType = {1}",
                dateTimeColumn, ((int)activity).ToString());

            Dictionary<int, DateTime?> retVal = new Dictionary<int, DateTime?>();

            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL))
            {
                while (reader.Read())
                {
                    int printerId = reader.GetInt32(reader.GetOrdinal("sa_printerId"));
                    DateTime? timeStamp = null;

                    int ordinal = reader.GetOrdinal(dateTimeColumn);

                    if (reader.IsDBNull(ordinal))
                        timeStamp = null;
                    else
                        timeStamp = reader.GetDateTime(ordinal);

                    retVal.Add(printerId, timeStamp);
                }
            }

            return retVal;
        }

        public DateTime? GetLastAttempt(int printerId)
        {
            string strSQL = "select sa_lastAttempt from SuppliesActivation where sa_printerId = " + printerId;
            object objRetVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            // No row and a NULL column both come back as null.
            if (objRetVal == null || objRetVal == DBNull.Value) return null;
            return Convert.ToDateTime(objRetVal);
        }

        public DateTime? GetLastRefresh(int printerId)
        {
            string strSQL = "select sa_lastRefresh from SuppliesActivation where sa_printerId = " + printerId;
            object objRetVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            if (objRetVal == null || objRetVal == DBNull.Value) return null;
            return Convert.ToDateTime(objRetVal);
        }

        public bool GetActivityForPrinter(int printerId, out SuppliesActivationActivity activity)
        {
            // The default is assigned before the lookup because an out parameter must be set on
            // every path, including the false returns.
            activity = SuppliesActivationActivity.activation;

            string strSQL = "select sa_activityType from SuppliesActivation where sa_printerId = " + printerId;
            object objRetVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);
            
            if (objRetVal == null || objRetVal == DBNull.Value) 
                return false;
            try
            {
                // Unboxing needs the stored value's exact underlying type. If the column holds
                // some other integer type, the cast throws InvalidCastException and the method
                // returns false.
                activity = (SuppliesActivationActivity)objRetVal;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            return true;
        }

        public bool IsPrinterPresent(int printerId)
        {
            string strSQL = "select count(*) from SuppliesActivation where sa_printerId = " + printerId;
            object objRetVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            if (objRetVal == null || objRetVal == DBNull.Value)
                return false;

            // Unboxing to int assumes count(*) comes back as an Int32; any other boxed type throws
            // here.
            if ((int)objRetVal > 0)
                return true;
            else return false;
        }

        public bool SetLastAttempt(int printerId, DateTime? lastAttempt)
        {
            try
            {
                string strSQL = "";
                if (lastAttempt != null)
                {
                    // The timestamp is formatted inside quotes in a fixed, culture-independent
                    // layout, so the database parses it the same way under any process culture.
                    strSQL = string.Format("UPDATE SuppliesActivation SET sa_lastAttempt = '{0}' WHERE sa_printerID = {1}",
                       lastAttempt.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), printerId);
                }
                else
                {
                    // SqlDateTime.Null formats as the text Null, which produces SQL NULL.
                    strSQL = string.Format("UPDATE SuppliesActivation SET sa_lastAttempt = {0} WHERE sa_printerID = {1}",
                       SqlDateTime.Null, printerId);
                }

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
         }

        public bool SetLastRefresh(int printerId, DateTime? lastRefresh)
        {
            try
            {
                string strSQL = "";
                if (lastRefresh != null)
                {
                    strSQL = string.Format("UPDATE SuppliesActivation SET sa_lastRefresh = '{0}' WHERE sa_printerID = {1}",
                       lastRefresh.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), printerId);
                }
                else
                {
                    strSQL = string.Format("UPDATE SuppliesActivation SET sa_lastRefresh = {0} WHERE sa_printerID = {1}",
                       SqlDateTime.Null, printerId);
                }

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
        }

        public bool UpdateActivity(int printerId, SuppliesActivationActivity activity)
        {
            try
            {
                string strSQL = string.Format("UPDATE SuppliesActivation SET sa_activityType = {0} WHERE sa_printerID = {1}",
                   (int)activity, printerId);

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when the printer has no row or the count is NULL, so -1 means "unknown",
        /// distinct from a count of 0.
        /// </summary>
        public int GetFlipFlopCount(int printerId)
        {
            int retVal = -1;

            string strSQL = "select sa_flipflop from SuppliesActivation where sa_printerId = " + printerId;
            object objRetVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            if (objRetVal == null || objRetVal == DBNull.Value) return retVal;
            return (int)objRetVal;
        }

        /// <summary>
        /// Unlike the other setters, the caught exceptions are not logged here.
        /// </summary>
        public bool SetFlipFlopCount(int printerId, int flipFlopCount)
        {
            try
            {
                string strSQL = string.Format("UPDATE SuppliesActivation SET sa_flipflop = {0} WHERE sa_printerID = {1}",
                    flipFlopCount, printerId);

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException)
            {
            }
            catch (FormatException)
            {
            }
            return false;
        }

        /// <summary>
        /// Changes the activity and clears both timestamps in one statement, so the new activity
        /// starts with no attempt or refresh history.
        /// </summary>
        public bool UpdateActivityWithCleanup(int printerId, SuppliesActivationActivity activity)
        {
            try
            {
                string strSQL = string.Format("UPDATE SuppliesActivation SET sa_activityType = {0}, sa_lastAttempt = {1}, sa_lastRefresh = {2} WHERE sa_printerID = {3}",
                    (int)activity, SqlDateTime.Null, SqlDateTime.Null, printerId);

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
        }

        public DateTime? GetLastFlipflop(int printerId)
        {
            string strSQL = "select sa_lastFlipflop from SuppliesActivation where sa_printerId = " + printerId;
            object objRetVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSQL);

            if (objRetVal == null || objRetVal == DBNull.Value) return null;
            return Convert.ToDateTime(objRetVal);
        }

        public bool SetLastFlipflop(int printerId, DateTime? lastFlipflop)
        {
            try
            {
                string strSQL = "";
                if (lastFlipflop != null)
                {
                    strSQL = string.Format("UPDATE SuppliesActivation SET sa_lastFlipflop = '{0}' WHERE sa_printerID = {1}",
                       lastFlipflop.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), printerId);
                }
                else
                {
                    strSQL = string.Format("UPDATE SuppliesActivation SET sa_lastFlipflop = {0} WHERE sa_printerID = {1}",
                       SqlDateTime.Null, printerId);
                }

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSQL);
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
         }

        /// <summary>
        /// Activation, deactivation and any unlisted activity share sa_lastAttempt; only refresh
        /// has its own column. The value returned here is put straight into SQL text, so it must
        /// stay a fixed column name.
        /// </summary>
        private string GetDateTimeColumnByActivity(SuppliesActivationActivity activity)
        {
            switch (activity)
            {
                case SuppliesActivationActivity.activation:
                case SuppliesActivationActivity.deactivation:
                    return "sa_lastAttempt";
                case SuppliesActivationActivity.refresh:
                    return "sa_lastRefresh";
                default:
                    return "sa_lastAttempt";            
            }
        }
	}
}
