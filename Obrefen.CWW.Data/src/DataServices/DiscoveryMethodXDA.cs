using System;
using System.Data;
using Obrefen.Net.Address;
using System.Data.OleDb;
using System.IO;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Common;

using System.Text;
using System.Security.Cryptography;

using System.Linq;
using System.Linq.Expressions;

using Obrefen.Net;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.Discovery.IxdeLix;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Data;
using System.Diagnostics;


namespace Obrefen.CWW.Data.DataServices
{
    /// <summary>
    /// Data access for discovery-method security credentials (user names, keys, passwords) and the
    /// sweep-setting cross rows they hang off, through OleDbHelper.
    /// </summary>
    public class DiscoveryMethodXDA : IDiscoveryMethod
    {
        #region Read method settings security from database using reader

        /// <summary>
        /// Fills the given object from the first row only and returns; on an empty reader the
        /// object keeps its defaults. A DBNull in an int column makes Convert.ToInt32 return 0,
        /// while a DBNull in a string column gives an empty string.
        /// </summary>
        private void ReadGetMethodSettingsSecurity(MethodSettingsSecurity methodSettingsSecurity, IDataReader dr)
        {

            while (dr.Read())
            {
                methodSettingsSecurity.MSSID = Convert.ToInt32(dr["MSSID"]);
                methodSettingsSecurity.MSID = Convert.ToInt32(dr["MSID"]);
                methodSettingsSecurity.UserName = Convert.ToString(dr["UserName"]);
                methodSettingsSecurity.ContextName = Convert.ToString(dr["ContextName"]);
                methodSettingsSecurity.AuthMode = Convert.ToInt32(dr["AuthMode"]);
                methodSettingsSecurity.AccessMethod = Convert.ToInt32(dr["AccessMethod"]);
                methodSettingsSecurity.AuthKey = Convert.ToString(dr["AuthKey"]);
                methodSettingsSecurity.PrivacyKey = Convert.ToString(dr["PrivacyKey"]);
                methodSettingsSecurity.AuthPW = Convert.ToString(dr["AuthPassword"]);
                methodSettingsSecurity.PrivacyPW = Convert.ToString(dr["PrivacyPassword"]);
                methodSettingsSecurity.Encryption = Convert.ToInt32(dr["Encryption"]);
                return;
            }
        }


        /// <summary>
        /// Runs the stored procedure by name and matches the row by msid, so every security row
        /// sharing that MSID gets these values.
        /// </summary>
        private void UpdateMethodSettingSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn, int msid)
        {

            SqlParameter[] param ={new SqlParameter("@mss_UserName",methodSettingsSecurity.UserName),
                                  new SqlParameter("@mss_ContextName",methodSettingsSecurity.ContextName),
                                  new SqlParameter("@mss_AuthMode",methodSettingsSecurity.AuthMode),
                                  new SqlParameter("@mss_AccessMethod",methodSettingsSecurity.AccessMethod),
                                  new SqlParameter("@mss_AuthKey",methodSettingsSecurity.AuthKey),
                                  new SqlParameter("@mss_PrivacyKey",methodSettingsSecurity.PrivacyKey),
                                  new SqlParameter("@mss_AuthPassword",methodSettingsSecurity.AuthPW),
                                  new SqlParameter("@mss_PrivacyPassword",methodSettingsSecurity.PrivacyPW),
                                  new SqlParameter("@mss_Encryption",methodSettingsSecurity.Encryption),
                                  new SqlParameter("@mss_MSID",msid)
                                  };
            OleDbHelper.ExecuteNonQuery(dsn, "UpdateMethodSettingsSecurity", param);
        }

        /// <summary>
        /// String fields that are null are sent as empty strings. The int fields are boxed, so the
        /// DBNull fallback for them never applies.
        /// </summary>
        private OleDbParameter[] GetInsertMethodSettingSecurityParameters(MethodSettingsSecurity methodSettingsSecurity, int msid)
        {
            // OleDb binds parameters by position, not by name, so this order must match the column
            // order of the INSERT statements that use it.
            OleDbParameter[] param ={new OleDbParameter("@MSID",(object)msid),
                                    new OleDbParameter("@UserName",(object)methodSettingsSecurity.UserName ?? string.Empty),
                                    new OleDbParameter("@ContextName",(object)methodSettingsSecurity.ContextName ?? string.Empty),
                                    new OleDbParameter("@AuthMode",(object)methodSettingsSecurity.AuthMode ?? DBNull.Value),
                                    new OleDbParameter("@AccessMethod",(object)methodSettingsSecurity.AccessMethod ?? DBNull.Value),
                                    new OleDbParameter("@AuthKey",(object)methodSettingsSecurity.AuthKey ?? string.Empty),
                                    new OleDbParameter("@PrivacyKey",(object)methodSettingsSecurity.PrivacyKey ?? string.Empty),
                                    new OleDbParameter("@AuthPassword",(object)methodSettingsSecurity.AuthPW ?? string.Empty),
                                    new OleDbParameter("@PrivacyPassword",(object)methodSettingsSecurity.PrivacyPW ?? string.Empty),
                                    new OleDbParameter("@Encryption",(object)methodSettingsSecurity.Encryption ?? DBNull.Value)
                                  };
            return param;
        }

        /// <summary>
        /// Writes the credentials under the given msid rather than the object's own MSID, so one
        /// security object can be stored against a different cross row.
        /// </summary>
        private void InsertMethodSettingSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn, int msid)
        {

            StringBuilder sqlQuery = new StringBuilder();

            sqlQuery.Append("INSERT INTO MethodSettingsSecurity(MSID, UserName, ContextName, AuthMode, AccessMethod, AuthKey, PrivacyKey, AuthPassword, PrivacyPassword, Encryption) VALUES(@MSID, @UserName, @ContextName, @AuthMode, @AccessMethod, @AuthKey, @PrivacyKey, @AuthPassword, @PrivacyPassword, @Encryption)");
            OleDbHelper.ExecuteNonQuery(dsn, CommandType.Text, sqlQuery.ToString(), GetInsertMethodSettingSecurityParameters(methodSettingsSecurity, msid));
        }

        /// <summary>
        /// Writes the credentials under the object's own MSID.
        /// </summary>
        private void InsertMethodSettingSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn)
        {

            StringBuilder sqlQuery = new StringBuilder();

            sqlQuery.Append("INSERT INTO MethodSettingsSecurity(MSID, UserName, ContextName, AuthMode, AccessMethod, AuthKey, PrivacyKey, AuthPassword, PrivacyPassword, Encryption) VALUES(@MSID, @UserName, @ContextName, @AuthMode, @AccessMethod, @AuthKey, @PrivacyKey, @AuthPassword, @PrivacyPassword, @Encryption)");
            OleDbHelper.ExecuteNonQuery(dsn, CommandType.Text, sqlQuery.ToString(), GetInsertMethodSettingSecurityParameters(methodSettingsSecurity, methodSettingsSecurity.MSID));
        }

        /// <summary>
        /// Copies one row for each distinct old MSID onto the next new MSID in listNew, taking them
        /// in reader order. Repeat rows for an MSID that was already seen are skipped and do not
        /// use up a slot in listNew. listNew must hold at least as many entries as there are
        /// distinct MSIDs, or the indexer throws.
        /// </summary>
        private void ReadAddToDBSecurity(string connectionString, IList<int> listNew, IDataReader dr)
        {
            int i = 0;
            List<int> msids = new List<int>();

            while (dr.Read())
            {
                int MSID = Convert.ToInt32(dr["MSID"]);
                if (!msids.Contains(MSID))
                {
                    msids.Add(MSID);
                    // The index advances only when a row is inserted, so the nth distinct MSID
                    // always maps to listNew[n].
                    int MSID_NEW = listNew[i];

                    string UserName = Convert.ToString(dr["UserName"]);
                    string ContextName = Convert.ToString(dr["ContextName"]);
                    int AuthMode = Convert.ToInt32(dr["AuthMode"]);
                    int AccessMethod = Convert.ToInt32(dr["AccessMethod"]);
                    string AuthKey = Convert.ToString(dr["AuthKey"]);
                    string PrivacyKey = Convert.ToString(dr["PrivacyKey"]);
                    string AuthPW = Convert.ToString(dr["AuthPassword"]);
                    string PrivacyPW = Convert.ToString(dr["PrivacyPassword"]);
                    int Encryption = Convert.ToInt32(dr["Encryption"]);

                    OleDbParameter[] param ={new OleDbParameter("@MSID",MSID_NEW),
                                        new OleDbParameter("@UserName",UserName),
                                        new OleDbParameter("@ContextName",ContextName),
                                        new OleDbParameter("@AuthMode",AuthMode),
                                        new OleDbParameter("@AccessMethod",AccessMethod),
                                        new OleDbParameter("@AuthKey",AuthKey),
                                        new OleDbParameter("@PrivacyKey",PrivacyKey),
                                        new OleDbParameter("@AuthPassword",AuthPW),
                                        new OleDbParameter("@PrivacyPassword",PrivacyPW),
                                        new OleDbParameter("@Encryption",Encryption)
                                      };

                    OleDbHelper.ExecuteNonQuery(connectionString, CommandType.Text, @"INSERT INTO MethodSettingsSecurity(MSID, UserName, ContextName, AuthMode, AccessMethod, AuthKey, PrivacyKey, AuthPassword, PrivacyPassword, Encryption)
                                             VALUES(@MSID,@UserName,@ContextName,@AuthMode,@AccessMethod,@AuthKey,@PrivacyKey,@AuthPassword,@PrivacyPassword,@Encryption)", param);
                    i++;
                }

            }
        }


        /// <summary>
        /// Same as ReadGetMethodSettingsSecurities, but it also reads the comma-joined sweep range
        /// column built by the query.
        /// </summary>
        private List<MethodSettingsSecurity> ReadGetMethodSettingsSecuritiesSweep(IDataReader dr)
        {
            List<MethodSettingsSecurity> methodSettingsSecurities = new List<MethodSettingsSecurity>();

            while (dr.Read())
            {
                MethodSettingsSecurity methodSettingsSecurity = new MethodSettingsSecurity();

                methodSettingsSecurity.MSSID = Convert.ToInt32(dr["MSSID"]);
                methodSettingsSecurity.MSID = Convert.ToInt32(dr["MSID"]);
                methodSettingsSecurity.UserName = Convert.ToString(dr["UserName"]);
                methodSettingsSecurity.ContextName = Convert.ToString(dr["ContextName"]);
                methodSettingsSecurity.AuthMode = Convert.ToInt32(dr["AuthMode"]);
                methodSettingsSecurity.AccessMethod = Convert.ToInt32(dr["AccessMethod"]);
                methodSettingsSecurity.AuthKey = Convert.ToString(dr["AuthKey"]);
                methodSettingsSecurity.PrivacyKey = Convert.ToString(dr["PrivacyKey"]);
                methodSettingsSecurity.AuthPW = Convert.ToString(dr["AuthPassword"]);
                methodSettingsSecurity.PrivacyPW = Convert.ToString(dr["PrivacyPassword"]);
                methodSettingsSecurity.Encryption = Convert.ToInt32(dr["Encryption"]);
                methodSettingsSecurity.SweepSettgingsMapping = Convert.ToString(dr["SweepSettgingsMapping"]);
                methodSettingsSecurities.Add(methodSettingsSecurity);
            }
            return methodSettingsSecurities;
        }

        private List<MethodSettingsSecurity> ReadGetMethodSettingsSecurities(IDataReader dr)
        {
            List<MethodSettingsSecurity> methodSettingsSecurities = new List<MethodSettingsSecurity>();

            while (dr.Read())
            {
                MethodSettingsSecurity methodSettingsSecurity = new MethodSettingsSecurity();

                methodSettingsSecurity.MSSID = Convert.ToInt32(dr["MSSID"]);
                methodSettingsSecurity.MSID = Convert.ToInt32(dr["MSID"]);
                methodSettingsSecurity.UserName = Convert.ToString(dr["UserName"]);
                methodSettingsSecurity.ContextName = Convert.ToString(dr["ContextName"]);
                methodSettingsSecurity.AuthMode = Convert.ToInt32(dr["AuthMode"]);
                methodSettingsSecurity.AccessMethod = Convert.ToInt32(dr["AccessMethod"]);
                methodSettingsSecurity.AuthKey = Convert.ToString(dr["AuthKey"]);
                methodSettingsSecurity.PrivacyKey = Convert.ToString(dr["PrivacyKey"]);
                methodSettingsSecurity.AuthPW = Convert.ToString(dr["AuthPassword"]);
                methodSettingsSecurity.PrivacyPW = Convert.ToString(dr["PrivacyPassword"]);
                methodSettingsSecurity.Encryption = Convert.ToInt32(dr["Encryption"]);
                methodSettingsSecurities.Add(methodSettingsSecurity);
            }
            return methodSettingsSecurities;
        }

        #endregion

        /// <summary>
        /// Returns every security row together with its sweep range. The inner joins drop any
        /// security row that has no cross row or no sweep setting.
        /// </summary>
        public List<MethodSettingsSecurity> GetMethodSettingsSecurity(string dsn)
        {

            // With string concatenation in SQL, a NULL in any of the four sweep columns usually
            // makes the whole mapping NULL, and Convert.ToString turns that into an empty string.
            using (IDataReader dr = OleDbHelper.ExecuteReader(dsn, CommandType.Text, "SELECT MSS.MSSID, MSS.MSID, MSS.UserName, MSS.ContextName, MSS.AuthMode, MSS.AccessMethod, MSS.AuthKey, MSS.PrivacyKey, MSS.AuthPassword, MSS.PrivacyPassword, MSS.Encryption, SwpRanIPStart + ',' + SwpRanIPEnd + ',' + SwpRanIPMask + ',' + SwpDnsName SweepSettgingsMapping FROM MethodSettingsSecurity MSS INNER JOIN MethodSettingsSweepSettings MSSS ON MSSS.PrimKey = MSS.MSID INNER JOIN SweepSettings SS ON SS.PrimKey = MSSS.SweepSettingPK"))
            {
                return ReadGetMethodSettingsSecuritiesSweep(dr);
            }
        }

        /// <summary>
        /// Returns an empty MethodSettingsSecurity (MSSID 0) when no row matches. If several rows
        /// match, only the first is used.
        /// </summary>
        public MethodSettingsSecurity GetMethodSettingsSecurity(int MethodSettingId, int sweepSettingId, string dsn)
        {
            StringBuilder sqlQuery = new StringBuilder();
            MethodSettingsSecurity methodSettingsSecurity = new MethodSettingsSecurity();

            sqlQuery.Append("SELECT MSS.MSSID, MSS.MSID, MSS.UserName, MSS.ContextName, MSS.AuthMode, MSS.AccessMethod, MSS.AuthKey, MSS.PrivacyKey, MSS.AuthPassword, MSS.PrivacyPassword, MSS.Encryption ");
            sqlQuery.Append("FROM MethodSettingsSecurity AS MSS join MethodSettingsSweepSettings as MSSS ");
            sqlQuery.Append("ON MSS.MSID = MSSS.PrimKey WHERE  MSSS.MethodPK = " + MethodSettingId + " AND MSSS.SweepSettingPK = " + sweepSettingId);
            using (IDataReader dr = OleDbHelper.ExecuteReader(dsn, CommandType.Text, sqlQuery.ToString()))
            {
                ReadGetMethodSettingsSecurity(methodSettingsSecurity, dr);
            }
            return methodSettingsSecurity;

        }

        /// <summary>
        /// Returns one entry for each security row linked to any sweep setting of the method.
        /// </summary>
        public IList<MethodSettingsSecurity> GetMethodSettingsSecurities(int MethodSettingId, string dsn)
        {
            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.AppendFormat("SELECT mss.MSSID, mss.MSID, mss.UserName, mss.ContextName, mss.AuthMode, mss.AccessMethod, mss.AuthKey, mss.PrivacyKey, mss.AuthPassword, mss.PrivacyPassword, mss.Encryption FROM MethodSettingsSweepSettings msss INNER JOIN MethodSettingsSecurity mss ON msss.PrimKey = mss.MSID WHERE msss.MethodPK = " + MethodSettingId);
            using (IDataReader dr = OleDbHelper.ExecuteReader(dsn, CommandType.Text, sqlQuery.ToString()))
            {
                return ReadGetMethodSettingsSecurities(dr);
            }
        }

        /// <summary>
        /// Returns 1 when the lookup fails. A missing row makes MAX return DBNull, and the cast
        /// then throws InvalidCastException, which is logged and also leaves 1.
        /// </summary>
        public int getMethodTypeById(int id, string dsn)
        {
            int methodTypeOfProcess = 1;

            try
            {
                StringBuilder sqlMethod = new System.Text.StringBuilder();
                MethodSettingsSecurity methodSettingsSecurities = new MethodSettingsSecurity();
                sqlMethod.Append("SELECT MAX(MethodType) FROM MethodSettings WHERE PrimKey = " + id.ToString());
                // The direct (int) cast needs the provider to return a boxed Int32; any other
                // numeric type throws InvalidCastException.
                methodTypeOfProcess = (int)OleDbHelper.ExecuteScalar(dsn, CommandType.Text, sqlMethod.ToString());
            }
            catch (InvalidCastException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (OleDbException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (ObjectDisposedException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (IOException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            return methodTypeOfProcess;
        }


        /// <summary>
        /// Copies the security rows of MSIDs that are not in the matched part of listOld onto the
        /// cross IDs found for addressList. Any failure is wrapped in a new exception that includes
        /// the connection string.
        /// </summary>
        public void AddToDBSecurity(IList<MethodSettingsSecurity> securities, IList<int> listOld, IAddressList addressList, string connectionString)
        {
            try
            {
                string oldPrimaryKeys = string.Empty;
                foreach (int prKeyIndex in listOld)
                {
                    foreach (MethodSettingsSecurity securitiesIndex in securities)
                    {
                        if (securitiesIndex.MSID == prKeyIndex)
                        {
                            // One entry is added for each matching pair, so an MSID is repeated
                            // once for every security row that has it. For example, 3 and 5 give
                            // "3,5,".
                            oldPrimaryKeys = oldPrimaryKeys + prKeyIndex + ",";
                        }
                    }
                }
                // Trims the trailing comma. If nothing matched, the string is empty and Remove(-1)
                // throws, which the catch below wraps.
                oldPrimaryKeys = oldPrimaryKeys.Remove(oldPrimaryKeys.Length - 1);

                // Contains -1 for any address with no cross row, and those values are then
                // inserted as MSID -1.
                IList<int> listNew = GetMethodSweepCrossIDs(addressList, connectionString);

                StringBuilder sqlMethodSettings = new StringBuilder();

                sqlMethodSettings.AppendFormat("SELECT mss.MSSID, mss.MSID, mss.UserName, mss.ContextName, mss.AuthMode, mss.AccessMethod, mss.AuthKey, mss.PrivacyKey, mss.AuthPassword, mss.PrivacyPassword, mss.Encryption FROM MethodSettingsSecurity mss WHERE mss.MSID NOT IN(" + oldPrimaryKeys + ")");
                using (IDataReader dr = OleDbHelper.ExecuteReader(connectionString, CommandType.Text, sqlMethodSettings.ToString()))
                {
                    ReadAddToDBSecurity(connectionString, listNew, dr);
                }

            }
            catch (Exception e)
            {
                throw new Exception(String.Format(
                 "Exception For ConnectionString={0} exception occured on AddToDBSecurity. Exception is: {1}: ",
                  connectionString,
                  e.ToString()),
                  e);
            }

        }

        /// <summary>
        /// Upserts the credentials for each address, pairing addressList[i] with securities[i].
        /// securities must be at least as long as addressList. Addresses with no cross row are
        /// skipped, and the first failure stops the loop after it is logged.
        /// </summary>
        public void AddToDBSecurity(IAddressList addressList, IList<MethodSettingsSecurity> securities, string dsn)
        {
            for (int i = 0; i < addressList.Count; i++)
            {
                int msid = getMethodSweepCrossID(addressList[i], dsn);

                if (msid != -1)
                {
                    try
                    {

                        StringBuilder sqlMethodSettings = new StringBuilder();
                        sqlMethodSettings.Append("SELECT COUNT(MSSID) FROM MethodSettingsSecurity WHERE MSID = " + msid);
                        // Checks the row count first so that each cross row gets at most one
                        // insert; after that it is updated.
                        if (((int)OleDbHelper.ExecuteScalar(dsn, CommandType.Text, sqlMethodSettings.ToString())) < 1)
                        {
                            InsertMethodSettingSecurity(securities[i], dsn, msid);
                        }
                        else
                        {
                            UpdateMethodSettingSecurity(securities[i], dsn, msid);
                        }
                    }
                    catch (Exception ex)
                    {
                        TalriraEventLog eventLog = new TalriraEventLog();
                        eventLog.Log(String.Format("Exception For ConnectionString={0} exception occured on AddToDBSecurity. Exception is: {1}: ",
                        dsn,
                        ex.Message.ToString
                        ()), EventLogEntryType.Error);
                        throw;
                    }

                }
            }
        }

        /// <summary>
        /// Inserts under the object's own MSID, logs any failure and then rethrows it.
        /// </summary>
        public void AddToDBSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn)
        {


            try
            {
                InsertMethodSettingSecurity(methodSettingsSecurity, dsn);
            }
            catch (Exception ex)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(String.Format("Exception For ConnectionString={0} exception occured on AddToDBSecurity. Exception is: {1}: ",
                dsn,
                ex.Message.ToString
                ()), EventLogEntryType.Error);
                throw;
            }


        }

        /// <summary>
        /// Finds the cross-row key for an address by matching all four sweep columns exactly.
        /// Returns -1 when there is no match or when a logged error occurs.
        /// </summary>
        public int getMethodSweepCrossID(ITalriraAddress address, string dsn)
        {
            int MethodSettingId = -1;

            try
            {
                string dnsName = string.Empty;
                string startIP = string.Empty;
                string endIP = string.Empty;
                string mask = string.Empty;

                // The branch order sets the priority: range first, then DNS, then single IP.
                // Columns that no branch sets stay empty strings, so they must be stored as empty
                // strings in SweepSettings to match.
                if (address.IpRange != null)
                {
                    startIP = address.IpRange.StartIpAddress.ToString();
                    endIP = address.IpRange.EndIpAddress.ToString();
                    mask = address.IpRange.Mask.ToString();
                }
                else if (address.DnsAddress != null)
                {
                    // A DNS entry is stored with "-1" as both its start and end IP.
                    startIP = "-1";
                    endIP = "-1";
                    dnsName = address.DnsAddress.ToString();
                    mask = address.DnsAddress.Mask.ToString();
                }
                else if (address.IpAddress != null)
                {
                    startIP = address.IpAddress.ToString();
                    // A single IP leaves the end empty and uses "-1" when it has no mask.
                    mask = address.IpAddress.Mask == null ? "-1" : address.IpAddress.Mask.ToString();
                }


                StringBuilder sqlMethod = new StringBuilder();
                sqlMethod.Append("SELECT MSS.PrimKey FROM MethodSettingsSweepSettings AS MSS JOIN SweepSettings AS SS ON MSS.SweepSettingPK = SS.PrimKey ");
                sqlMethod.Append("WHERE SS.SwpRanIPStart = @SwpRanIPStart AND SS.SwpRanIPEnd = @SwpRanIPEnd AND SS.SwpRanIPMask = @SwpRanIPMask AND SS.SwpDnsName = @SwpDnsName");
                // The parameters are bound by position, matching the order of the placeholders in
                // the WHERE clause.
                OleDbParameter[] param ={new OleDbParameter("@SwpRanIPStart",(object)startIP),
                                        new OleDbParameter("@SwpRanIPEnd",(object)endIP),
                                        new OleDbParameter("@SwpRanIPMask",(object)mask),
                                        new OleDbParameter("@SwpDnsName",(object)dnsName)
                                      };
                using (IDataReader dr = OleDbHelper.ExecuteReader(dsn, CommandType.Text, sqlMethod.ToString(), param))
                {
                    // Only the first match is used, even if several cross rows share the same sweep
                    // range.
                    while (dr.Read())
                    {
                        MethodSettingId = Convert.ToInt32(dr["PrimKey"]);
                        break;
                    }
                }
            }
            catch (InvalidCastException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (OleDbException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (ObjectDisposedException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (IOException e)
            {
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            return MethodSettingId;
        }

        /// <summary>
        /// Returns one result for each address, in the same order, with -1 where no cross row
        /// exists. ReadAddToDBSecurity depends on this positional pairing.
        /// </summary>
        public IList<int> GetMethodSweepCrossIDs(IAddressList addressList, string dsn)
        {
            IList<int> list = new List<int>();
            for (int i = 0; i < addressList.Count; i++)
            {
                list.Add(getMethodSweepCrossID(addressList[i], dsn));
            }

            return list;
        }
    }
}
