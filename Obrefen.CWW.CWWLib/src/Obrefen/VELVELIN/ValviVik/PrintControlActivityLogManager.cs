using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlActivityLogManager
    {
        private static Object syncLock = new Object();
        private static PrintControlActivityLogManager singleton = null;
        private static IGlobalSettings mGS = null;
        private static int DuplicateJobInsertCounter = 0;
        private static DateTime LastReportedDuplicateDateTime = DateTime.Now;

        public static IGlobalSettings GS
        {
            get
            {
                // Lazily takes the global settings unless getInstance(IGlobalSettings) supplied
                // one first.
                if (mGS == null)
                    mGS = GlobalSettings.getInstance();
                return mGS;
            }
        }


        /// <summary>
        /// One shared instance is created under the lock; the class keeps no per-instance state, so
        /// all callers share the static settings and duplicate counters.
        /// </summary>
        public static PrintControlActivityLogManager getInstance()
        {
            lock (PrintControlActivityLogManager.syncLock)
            {
                if (PrintControlActivityLogManager.singleton == null)
                {
                    PrintControlActivityLogManager.singleton = new PrintControlActivityLogManager();
                }
            }

            return PrintControlActivityLogManager.singleton;
        }

        /// <summary>
        /// Replaces the shared settings for every caller of GS, not just this instance.
        /// </summary>
        public static PrintControlActivityLogManager getInstance(IGlobalSettings gS)
        {
            mGS = gS;
            return PrintControlActivityLogManager.getInstance();
        }


        private PrintControlActivityLogManager()
        {
        }


        public ArrayList GetAllEntries()
        {
            PrintControlActivityLogDB db = new PrintControlActivityLogDB(GS.Dsn);
            ArrayList ids = db.GetAllEntryIDs();
            ArrayList entries = new ArrayList();

            for (int i = 0; i < ids.Count; i++)
            {
                entries.Add(
                    new PrintControlActivityLogEntry((Guid)ids[i])
                );
            }

            return entries;
        }

        public void ClearEntries()
        {
            PrintControlActivityLogDB db = new PrintControlActivityLogDB(GS.Dsn);
            db.ClearEntries();
        }

        /// <summary>
        /// Static unlike ClearEntries, so it can be called without getInstance, using the same GS
        /// settings.
        /// </summary>
        public static void ClearEntriesByDate(DateTime dateTime)
        {
            PrintControlActivityLogDB db = new PrintControlActivityLogDB(GS.Dsn);
            db.ClearEntriesByDate(dateTime);
        }

        public PrintControlActivityLogEntry Add(PrintControlActivityLogEntryData data, bool ignoreIfExists)
        {
            try
            {
                return Add(data);
            }
            catch (SqlException e)
            {
                // SQL Server error 2627 is a unique key violation, so only a duplicate entry ID is
                // swallowed when the caller asks for it; any other SQL error, or a duplicate
                // without ignoreIfExists, is rethrown.
                if (ignoreIfExists && e.Number == 2627)    // Violation of UNIQUE KEY constraint
                {
                    ReportDuplicateWarning(data.PrintControlActivityLogEntryID);
                    return null;
                }

                // Rethrowing with "throw e" resets the stack trace to this method.
                throw e;
            }
        }

        private PrintControlActivityLogEntry Add(PrintControlActivityLogEntryData data)
        {
            PrintControlActivityLogDB db = new PrintControlActivityLogDB(GS.Dsn);

            // The entry ID is always regenerated from the data before insert, overwriting any ID
            // the caller set, so a duplicate is detected by the unique key on this generated value
            // rather than by comparing fields.
            data.PrintControlActivityLogEntryID = data.GenerateActivityLogGUID();

            // Masking happens on the way into the database, so stored rows never hold the unmasked
            // values of fields the settings do not include.
            Guid entryID = db.AddEntry(MaskExcludedFields(data));

            return new PrintControlActivityLogEntry(entryID);
        }

        private void ReportDuplicateWarning(Guid jobGuid)
        {
            // The counter keeps growing between reports and is reset only when a warning is
            // written, so the logged count covers every duplicate since the last report.
            DuplicateJobInsertCounter++;

            // notify only once in every 10 min
            if (LastReportedDuplicateDateTime.AddMinutes(10) < DateTime.Now)
            {
                ErrorLog.getInstance().logWarning(System.Diagnostics.Process.GetCurrentProcess().ProcessName +
                    "::JobAccountingMgr: Duplicate PrintControlActivityLogs reported were skipped. "
                    + "Since last reported XDM got " + DuplicateJobInsertCounter.ToString() + " duplicates."
                    + " Last Reported Duplicate Job GUID is " + jobGuid.ToString()
                    );

                DuplicateJobInsertCounter = 0;
                LastReportedDuplicateDateTime = DateTime.Now;
            }
        }

        private PrintControlActivityLogEntryData MaskExcludedFields(PrintControlActivityLogEntryData logEntry)
        {
            int excludeFields = GS.gs_jobAccountingOptionalProperties;

            // Cloning is skipped only when all four bits are set, meaning every field is kept; if
            // any bit is clear the caller's object is copied so the original is never altered.
            if (!(
                    (excludeFields & JobAccountingMgr.DOCUMENT_NAME) != 0
                    && (excludeFields & JobAccountingMgr.USER_NAME) != 0
                    && (excludeFields & JobAccountingMgr.CLIENT_MACHINE) != 0
                ) || (excludeFields & JobAccountingMgr.SERVER_NAME) == 0)
            {
                // create a cloned copy
                PrintControlActivityLogEntryData cloneData = new PrintControlActivityLogEntryData();
                Common.CloneObject(logEntry, cloneData);

                // A clear bit means the field is masked; the document name keeps its extension,
                // e.g. "report.pdf" would become "*****" followed by whatever MyGetExtension
                // returns for it.
                if ((excludeFields & JobAccountingMgr.DOCUMENT_NAME) == 0)
                    cloneData.DocumentName = "*****" + JobAccountingMgr.MyGetExtension(cloneData.DocumentName);

                if ((excludeFields & JobAccountingMgr.USER_NAME) == 0)
                    cloneData.UserName = "*****";

                if ((excludeFields & JobAccountingMgr.CLIENT_MACHINE) == 0)
                    cloneData.ClientMachine = "*****";

                if ((excludeFields & JobAccountingMgr.SERVER_NAME) == 0)
                    cloneData.ServerName = "*****";

                return cloneData;
            }

            // return the supplied logEntry if no field needs masking
            return logEntry;
        }


        /// <summary>
        /// Returns at most howMany entries for groupID as read from the database; the caller passes
        /// their IDs to MarkEntriesAsExported afterwards.
        /// </summary>
        public List<PrintControlActivityLogEntryData> GetEntriesForExport(int howMany, int groupID)
        {
            List<PrintControlActivityLogEntryData> data = new List<PrintControlActivityLogEntryData>();
            PrintControlActivityLogDB db = new PrintControlActivityLogDB(GS.Dsn);
            using (IDataReader reader = db.GetEntriesForExport(howMany, groupID))
            {
                while (reader.Read())
                {
                    PrintControlActivityLogEntryData retData = new PrintControlActivityLogEntryData();

                    retData.PrintControlActivityLogEntryID = reader.GetGuid(reader.GetOrdinal("PrintControlActivityLogEntryID"));
                    // These columns are read with GetString and would throw on NULL, while the
                    // columns below go through Common.getDBString.
                    retData.UserName = reader.GetString(reader.GetOrdinal("UserName"));
                    retData.ResponseTime = reader.GetDateTime(reader.GetOrdinal("ResponseTime"));
                    retData.MessageType = (PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType)reader.GetByte(reader.GetOrdinal("MessageType"));
                    retData.DocumentName = reader.GetString(reader.GetOrdinal("DocumentName"));
                    retData.PrinterName = reader.GetString(reader.GetOrdinal("PrinterName"));

                    // Only ChargebackPrice sets ChargebackPriceSet; the black and color prices are
                    // left at their defaults when NULL with no flag.
                    if (!reader.IsDBNull(reader.GetOrdinal("ChargebackPrice")))
                    {
                        retData.ChargebackPrice = reader.GetDouble(reader.GetOrdinal("ChargebackPrice"));
                        retData.ChargebackPriceSet = true;
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("ChargebackPriceBlack")))
                    {
                        retData.ChargebackPriceBlack = reader.GetDouble(reader.GetOrdinal("ChargebackPriceBlack"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("ChargebackPriceColor")))
                    {
                        retData.ChargebackPriceColor = reader.GetDouble(reader.GetOrdinal("ChargebackPriceColor"));
                    }


                    retData.Impressions = reader.GetInt32(reader.GetOrdinal("Impressions"));
                    retData.ColorMode = (PrintControlRuleColorData.PrintControlRuleColorMode)reader.GetByte(reader.GetOrdinal("ColorMode"));
                    retData.OneSided = reader.GetBoolean(reader.GetOrdinal("OneSided"));
                    retData.Message = reader.GetString(reader.GetOrdinal("Message"));
                    retData.PrintPolicyPlan = reader.GetString(reader.GetOrdinal("PrintPolicyPlan"));
                    retData.PrintControlRules = reader.GetString(reader.GetOrdinal("PrintControlRules"));
                    retData.Action = Common.getDBString(reader, "Action");
                    retData.ServerName = Common.getDBString(reader, "ServerName");
                    retData.ClientMachine = Common.getDBString(reader, "ClientMachine");
                    retData.JobID = Common.getDBString(reader, "JobID");
                    retData.MessageBehavior = Common.getDBString(reader, "MessageBehavior");
                    retData.ClientNotification = Common.getDBString(reader, "ClientNotification");
                    retData.SubmitTime = Common.getDBDateTime(reader, "SubmitTime");

                    data.Add(retData);
                }
            }
            return data;
        }

        public void MarkEntriesAsExported(List<Guid> entryIDs)
        {
            PrintControlActivityLogDB db = new PrintControlActivityLogDB(GS.Dsn);
            db.MarkEntriesAsExported(entryIDs);
        }
    }
}
