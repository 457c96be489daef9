/*
 * Writes and reads the synchronization log shown to users. LogNow stores one entry with its
 * severity, category, message key, joined message parameters and remote user details, then raises
 * a LogRefresh notification on the global settings. getAllLogs reads every entry back and adds an
 * icon tag and a localized category name to each row. PruneSyncLog removes entries older than the
 * SyncLogExpiry setting, and deleteAllLogs clears them all. Reads and writes go through
 * TransactionLogDB and deletions through TransactionLog, both built from the same settings in the
 * constructor.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web.UI.WebControls;

namespace Obrefen.CWW.CWWLib
{
    public class SyncLog : Base
    {
        TransactionLog _tlog;
        TransactionLogDB _logDB;
        private IGlobalSettings _GS;
        /// <summary>
        /// Stored as int values in atl_severity and mapped back by casting, so existing numbers
        /// must keep their meaning.
        /// </summary>
        public enum _Severity
        {
            Information = 0,
            Warning = 1,
            Error = 2
        }
        /// <summary>
        /// Stored as ints in atl_category and read back by cast. Each value needs a case in
        /// getSyncLogStringForCategory, or its rows show UNHANDLED CATEGORY.
        /// </summary>
        public enum _Category
        {
            Synchronize = 0,
            DataExport = 1,
            RemoteCommand = 2,
            RemoteAlert = 3,
            SiteStatus = 4,
            SiteSettings = 5,
            Registration = 6,
            SendTestEmail = 7,
            Printer = 8,
            System = 9,
            PagePackSupplies = 10,
            DirectPrinter = 11

        }

        /// <summary>
        /// Separates parameters in the stored string, so a parameter that contains this character
        /// cannot be told apart from two.
        /// </summary>
        private static char delimeter = (char)0x0B; // vertical tab

        public SyncLog(IGlobalSettings GS, string LangID)
            : base(GS)
        {
            this.LangID = LangID;
            _GS = GS;
            _tlog = new TransactionLog(GS, LangID);
            _logDB = new TransactionLogDB(GS.Dsn);
        }

        /// <summary>
        /// Returns the first table with two computed string columns filled in for each row, or null
        /// when no data set or table comes back. The casts need atl_severity and atl_category to
        /// hold int values; DBNull there throws InvalidCastException.
        /// </summary>
        public DataTable getAllLogs()
        {
            DataSet ds = _logDB.getAllLogs();
            if (ds != null && ds.Tables.Count > 0)
            {
                ds.Tables[0].Columns.Add("atl_severity_icon", typeof(string));
                ds.Tables[0].Columns.Add("atl_category_string", typeof(string));

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dr["atl_severity_icon"] = this.getImageUrlForSeverity((int)dr["atl_severity"]);
                    dr["atl_category_string"] = this.getSyncLogStringForCategory(this.LangObject, this.LangID, (int)dr["atl_category"]);
                }
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a whole img tag with an app-relative path rather than a bare URL; an unknown
        /// severity gets an empty string.
        /// </summary>
        private Object getImageUrlForSeverity(int severity)
        {
            switch ((_Severity)severity)
            {
                case _Severity.Error: return "<img src=\"~/images/1error.gif\">";
                case _Severity.Warning: return "<img src=\"~/images/2warning.gif\">";
                case _Severity.Information: return "<img src=\"~/images/status_information.gif\">";
                default: return "";
            }
        }

        private string getSyncLogStringForCategory(LanguageDictionary LangObject, string LangID, int cat)
        {
            switch ((_Category)cat)
            {
                case _Category.DataExport: return LangObject.getString(LangID, "SDE_DATA_EXPORT");
                case _Category.Registration: return LangObject.getString(LangID, "SDE_REGISTRATION");
                case _Category.RemoteAlert: return LangObject.getString(LangID, "SDE_REMOTE_ALERT");
                case _Category.RemoteCommand: return LangObject.getString(LangID, "SDE_REMOTE_COMMAND");
                case _Category.SendTestEmail: return LangObject.getString(LangID, "SDE_SEND_TEST_EMAIL");
                case _Category.SiteSettings: return LangObject.getString(LangID, "SDE_SITE_SETTINGS");
                case _Category.SiteStatus: return LangObject.getString(LangID, "SDE_SITE_STATUS");
                case _Category.Synchronize: return LangObject.getString(LangID, "SDE_SYNCHRONIZE");
                case _Category.Printer: return LangObject.getString(LangID, "SDE_PRINTER");
                case _Category.System: return LangObject.getString(LangID, "SDE_SYSTEM");
                case _Category.PagePackSupplies: return LangObject.getString(LangID, "SDE_PAGEPACKSUPPLIES");
                case _Category.DirectPrinter: return LangObject.getString(LangID, "SDE_DIRECT_PRINTER");
                default: return "UNHANDLED CATEGORY";
            }
        }

        /// <summary>
        /// Joins the parameters with the delimiter and drops the trailing one: {"a", "b"} gives a,
        /// delimiter, b. An empty or null array gives an empty string.
        /// </summary>
        private string MessageParamString(string[] mParams)
        {
            var builder = new StringBuilder();
            if (mParams != null)
            {
                foreach (string p in mParams)
                    builder.AppendFormat("{0}{1}", p, delimeter);
                if (builder.Length > 0)
                    builder.Remove(builder.Length - 1, 1);
                return builder.ToString();
            }
            else
                return "";
        }

        /// <summary>
        /// Puts the address first, then a space and the id. Both give "addr id", only an id gives "
        /// id" with a leading space, and neither gives an empty string.
        /// </summary>
        private string UserInfo(string addr, string id)
        {
            string info = "";

            if (!string.IsNullOrEmpty(addr))
                info += addr;
            if (!string.IsNullOrEmpty(id))
                info += " " + id;

            return info;
        }

        public void deleteAllLogs()
        {
            _tlog.deleteAllLogs();
        }

        public void PruneSyncLog()
        {
            // -1 marks an unread expiry, so a configured value of -1 is treated the same as a
            // missing one.
            int days = -1;

            Configuration appConfig = CommonConfigFileManager.GetConfiguration();
            AppSettingsSection appSettings = appConfig.AppSettings;

            if (appConfig.AppSettings != null)
            {
                var SyncLogExpiryValue = appSettings.Settings["SyncLogExpiry"] != null ? appSettings.Settings["SyncLogExpiry"].Value : null;
                if (!String.IsNullOrEmpty(SyncLogExpiryValue))
                {
                    // A non-numeric or out-of-range value is logged at info level and leaves days
                    // at -1.
                    try
                    {
                        days = Convert.ToInt32(SyncLogExpiryValue);
                    }
                    catch (System.FormatException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                }
            }

            if (days == -1)
            {
                ErrorLog.getInstance().logWarning("Sync log pruning: Could not read expiry from config. Abandoning attempt to delete logs");
            }
            else
            {
                // A failed deletion is reported only through the warning below; nothing is thrown.
                bool pruned = _tlog.deleteAllLogsOlderThan(days, HistoryRetainIntervalType.Days);
                if (!pruned)
                {
                    ErrorLog.getInstance().logWarning("Sync log pruning: Deletion was not successful.");
                }
            }
        }

        /// <summary>
        /// Stamps the entry with the local time at which it is written.
        /// </summary>
        public void LogNow(_Severity sev, _Category cat, string messageEnum, string strRemoteUserAddress, string strRemoteUserID, params string[] messageParameters)
        {
            _logDB.addLog((int)sev, DateTime.Now, (int)cat, messageEnum, MessageParamString(messageParameters), UserInfo(strRemoteUserAddress, strRemoteUserID));
            _GS.NotifyPropertyChanged("LogRefresh", 0x01, 2);
        }
    }
}
