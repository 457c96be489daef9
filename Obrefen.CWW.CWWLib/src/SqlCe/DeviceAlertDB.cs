/*
 * Stores and reads printer alert rows in a SQL Compact database through XDADbHelper, building most
 * SQL text by joining the printer ID and other arguments into the statement. Synthetic alert rules
 * are SQL condition fragments kept in the SyntheticAlertRulesSqlLookup table.
 * DeleteAllSyntheticAlertRulesSqlLookup and Insert refill that table, and
 * GetTriggeredAlertSuppliesStatusBits loads the rules once into a static cache and runs each rule
 * against one printer's alert descriptions to build a bit mask. The cache is shared by all
 * instances and is never reset, so rules inserted after the first load are not seen in the same
 * process. Other methods add, list and delete one printer's alert rows, and look up an alert
 * code's language enum.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections;

using Obrefen.CWW.CWWLib;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Data;
using System.Data.Common;


namespace Obrefen.CWW.CWWLib.SqlCe
{
    // Declared "internal" since this class is only referenced from this assembly
    internal class SyntheticAlertRule
    {
        /// <summary>
        /// A SQL condition over alert descriptions; when it matches any row, RuleBitValue is OR'd
        /// into the status mask.
        /// </summary>
        public string ruleSql = null;
        public Int64 RuleBitValue = 0;
        public SyntheticAlertRule(string ruleSql, Int64 bitValue)
        {
            RuleBitValue = bitValue;
            this.ruleSql = ruleSql;
        }
    }

    /// <summary>
    /// Every query runs on the connection named by the Dsn passed to the base class.
    /// </summary>
    internal class DeviceAlertsDB : Obrefen.CWW.CWWLib.SqlCe.BaseDB, IDeviceAlertsDB
    {
        public DeviceAlertsDB(string Dsn) : base(Dsn) { }


        #region 25/08/2016  TFS 37252 - N-238 CWW - DEBUG - PERFORMANCE ISSUE - POLLING (from GALDELOR code with Champions)


        /// <summary>
        /// The printer ID is not used in the query, so every rule row is returned. The caller owns
        /// the reader and must dispose it.
        /// </summary>
        public IDataReader getSyntheticAlertRuleList(Int32 intPrinterID)
        {
            string sql = string.Format(
                    "SELECT RuleSql, RuleBitValue FROM [SyntheticAlertRulesSqlLookup]");

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
        }

        public IDataReader getDeviceAlertDescriptionByPrinterIDAndSyntheticRule(Int32 intPrinterID, string syntheticRule)
        {
            // The whole rule is upper-cased first so that the D shorthand matches in any case, and
            // it is then rewritten to the real column. For example, "d like '%toner%'" becomes
            // "pa_description like '%TONER%'".
            syntheticRule = syntheticRule.ToUpperInvariant().Replace("D LIKE", "pa_description like");
            syntheticRule = syntheticRule.Replace("D NOT LIKE", "pa_description not like");

            // The rule text goes in verbatim after "and", so it must be a complete boolean
            // expression.
            string sql = string.Format("select pa_description  from [printerAlert] where pa_printerID = {0} and {1}", intPrinterID, syntheticRule);

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
        }




        public Int64 GetTriggeredAlertSuppliesStatusBits(int PrinterID)
        {
            Int64 retVal = 0;
            // This is double-checked loading. The outer test skips the lock once the cache is
            // filled, and the inner test stops a second waiting thread from loading the rules
            // again.
            if (syntheticRuleList == null)
            {
                lock (syntheticRuleListLock)
                {
                    if (syntheticRuleList == null)
                    {
                        // 35 is only the starting capacity; any number of rules is read.
                        List<SyntheticAlertRule> rules = new List<SyntheticAlertRule>(35);
                        using (IDataReader rdr = getSyntheticAlertRuleList(PrinterID))
                        {
                            while(rdr.Read())
                            {
                                SyntheticAlertRule rule = new SyntheticAlertRule(getDBString(rdr, "RuleSql"), getDBInt64(rdr, "RuleBitValue"));
                                rules.Add(rule);
                            }
                        }
                        // The list is built in a local and published only after it is fully read,
                        // so other threads never see a partly filled cache.
                        syntheticRuleList = rules;
                    }
                }
            }

            // printerAlert records have already been primed (Or confirmed) so we can lookup the alert Description to determine
            // an alert has occurred.

            // try to use base class for reader class casting
            foreach (SyntheticAlertRule rule in syntheticRuleList)
            {
                // One query runs per rule, and any returned row counts as a match. For example, if
                // rules with bits 1 and 4 both match, the result is 5. With no rules or no
                // matches, the result is 0.
                using (IDataReader rdr = getDeviceAlertDescriptionByPrinterIDAndSyntheticRule(
                    PrinterID, rule.ruleSql))
                {
                    if (rdr.Read())
                    {
                        retVal |= rule.RuleBitValue;
                    }
                }
            }
            return retVal;
        }


        #endregion 25/08/2016  TFS 37252 - N-238 CWW - DEBUG - PERFORMANCE ISSUE - POLLING (from GALDELOR code with Champions)


        public bool addDeviceAlerts (int intPrinterID, 
                    ulong intAlertTime, int intAlertIndex, int intAlertSeverityLevel, 
                    int intAlertCode, int intSubUnit, int intSubUnitIndex, 
                    int intSubUnitLocation, int intTrainingLevel, 
                    string strAlertDescription, 
                    DateTime datAlertDate, DateTime datPollDate)
        {
        	// The column list must stay in the same order as the AddOleDbValue calls below.
        	StringBuilder sbInsert = new StringBuilder("insert into [printerAlert]");
        	sbInsert.Append("(pa_printerID,pa_time,pa_index,pa_severityLevel,pa_code,pa_subUnit,pa_subUnitIndex,pa_subUnitLocation,pa_trainingLevel,pa_description,pa_alertDate,pa_pollDate) values ( ");
			AddOleDbValue(ref sbInsert, intPrinterID);
			AddOleDbValue(ref sbInsert, intAlertTime);
			AddOleDbValue(ref sbInsert, intAlertIndex);
			AddOleDbValue(ref sbInsert, intAlertSeverityLevel);
			AddOleDbValue(ref sbInsert, intAlertCode);
			AddOleDbValue(ref sbInsert, intSubUnit);
			AddOleDbValue(ref sbInsert, intSubUnitIndex);
			AddOleDbValue(ref sbInsert, intSubUnitLocation);
			AddOleDbValue(ref sbInsert, intTrainingLevel);
			AddOleDbValue(ref sbInsert, strAlertDescription);
			AddOleDbValue(ref sbInsert, datAlertDate);
			AddOleDbValue(ref sbInsert, datPollDate);
			// Drops the character left after the last value so that the closing parenthesis can
			// follow.
			sbInsert = sbInsert.Remove(sbInsert.Length-1, 1);
			sbInsert.Append(")");
			String strInsert = sbInsert.ToString();
                         XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strInsert);
           // Returns true whenever ExecuteNonQuery returns without throwing.
           return true;
        }


        public DataSet getDeviceAlertsByPrinterIDDS(int intPrinterID)
        {
            StringBuilder sb = new StringBuilder();
            // Newest alerts come first, ordered by pa_time.
            sb.AppendFormat("select * from printerAlert where pa_printerID = {0}", intPrinterID.ToString());
            sb.Append(" order by pa_time DESC");
            return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, sb.ToString());
        }

        public System.Collections.Generic.IList<Obrefen.CWW.CWWLib.Entities.PrinterAlerts> getDeviceAlertsByPrinterID(int intPrinterID)
        {
            String strQuery = "select * from printerAlert where pa_printerID = " + intPrinterID.ToString();
            strQuery += " order by pa_time DESC";

            System.Collections.Generic.IList<Obrefen.CWW.CWWLib.Entities.PrinterAlerts> listPrinterDetails = null;
            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strQuery))
            {
                // A null reader makes the method return null. A reader with no rows gives an empty
                // list.
                if (dataReader != null)
                {
                    listPrinterDetails = new List<Obrefen.CWW.CWWLib.Entities.PrinterAlerts>();
                    while (dataReader.Read())
                    {
                        Obrefen.CWW.CWWLib.Entities.PrinterAlerts objPrinterAlerts = new Obrefen.CWW.CWWLib.Entities.PrinterAlerts();

                        objPrinterAlerts.PrinterID = Convert.ToInt32(dataReader["pa_printerID"]);
                        // pa_time is read as Int64, although addDeviceAlerts takes it as ulong.
                        objPrinterAlerts.Time = Convert.ToInt64(dataReader["pa_time"]);
                        objPrinterAlerts.Index = Convert.ToInt32(dataReader["pa_index"]);
                        objPrinterAlerts.SeverityLevel = Convert.ToInt32(dataReader["pa_severityLevel"]);
                        objPrinterAlerts.Code = Convert.ToInt32(dataReader["pa_code"]);
                        objPrinterAlerts.SubUnit = Convert.ToInt32(dataReader["pa_subUnit"]);
                        objPrinterAlerts.SubUnitIndex = Convert.ToInt32(dataReader["pa_subUnitIndex"]);
                        objPrinterAlerts.SubUnitLocation = Convert.ToInt32(dataReader["pa_subUnitLocation"]);
                        objPrinterAlerts.TrainingLevel = Convert.ToInt32(dataReader["pa_trainingLevel"]);
                        // Convert.ToString turns a NULL description into an empty string.
                        objPrinterAlerts.Description = Convert.ToString(dataReader["pa_description"]);
                        objPrinterAlerts.AlertDate = Convert.ToDateTime(dataReader["pa_alertDate"]);
                        objPrinterAlerts.PollDate = Convert.ToDateTime(dataReader["pa_pollDate"]);

                        listPrinterDetails.Add(objPrinterAlerts);
                    }
                }
            }
            return listPrinterDetails;
        
        }

		public DataSet getDeviceAlertsDataSetByPrinterID(int intPrinterID)
		{
			// Returns a subset of columns, ordered by pa_alertDate ascending, unlike the pa_time
			// descending order used above.
			string strSelect = "SELECT pa_time, pa_severityLevel, pa_code, pa_subUnit, pa_subUnitIndex, pa_subUnitLocation, pa_trainingLevel, pa_alertDate FROM [printerAlert] WHERE pa_printerID = " + intPrinterID.ToString() + " ORDER BY pa_alertDate";
                        return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, strSelect);
				}

        public bool deleteDeviceAlerts(int intPrinterID)
        {
            // Removes every alert row of the printer and returns true if the statement does not
            // throw.
            String strDelete = "delete from printerAlert where pa_printerID=" + intPrinterID;
                         XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strDelete);
           return true;
        }

        				public string GetDeviceAlertTypeLanguageEnum(Int32 code)
				{
                    // When no code matches, ExecuteScalar yields null, so the method returns null.
                    return (string)XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "Select langEnum FROM [PrtAlertCode] where ( [PrtAlertCode].[prtAlertCode] = " + code + ")");
				}

                public IDataReader getDeviceAlertsByPrinterIDAndAlertFilterExpression(Int32 intPrinterID, string strAlertFilterExpression)
				{
                    IDataReader rdr;
                    // The filter expression is appended verbatim after AND. The caller must
                    // dispose the returned reader.
                    rdr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                        "SELECT * FROM [printerAlert] WHERE pa_printerID = " + intPrinterID + " AND " + strAlertFilterExpression);
                    return rdr;
                }


        public void DeleteAllSyntheticAlertRulesSqlLookup()
        {
            // Empties the whole table. Rules already cached in syntheticRuleList stay in memory.
            String deleteSql = string.Format("DELETE SyntheticAlertRulesSqlLookup");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteSql);
        }

        public void Insert(Obrefen.GALDELOR.RemoteDeviceManagement.SyntheticAlertRulesSqlLookup[] synAlerts)
        {
            // Each element is inserted by its own parameterized statement, so a failure partway
            // through leaves the earlier rows in place. The record ID returned by each call is
            // ignored.
            foreach (Obrefen.GALDELOR.RemoteDeviceManagement.SyntheticAlertRulesSqlLookup lookup in synAlerts)
            {
                    string sql = "INSERT INTO SyntheticAlertRulesSqlLookup (RuleID,RuleLang,RuleSql,RuleBitValue, Comment) " +
                                 "VALUES(@RuleID, @RuleLang, @RuleSql, @RuleBitValue, @Comment)";

                    XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, sql,
                        new KeyValuePair<string, object>("@RuleID", lookup.RuleID),
                        new KeyValuePair<string, object>("@RuleLang", lookup.RuleLang),
                        new KeyValuePair<string, object>("@RuleSql", lookup.RuleSql),
                        new KeyValuePair<string, object>("@RuleBitValue", lookup.RuleBitValue),
                        new KeyValuePair<string, object>("@Comment", lookup.Comment)
                        );
            }
        }

        /// <summary>List of Synthetic rules cached in memory.
        /// This list is synchronized using method scope locks.
        /// syntheticRuleListLock object.
        /// on different threads
        /// </summary>
        private static List<SyntheticAlertRule> syntheticRuleList = null;
        /// <summary>
        /// Guards only the first fill of syntheticRuleList. Readers iterate the list without the
        /// lock because the list is never changed after it is assigned.
        /// </summary>
        private static object syntheticRuleListLock = new object();

    }
}
