using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.Discovery.IxdeLix;
using Obrefen.Net.Address;

namespace Obrefen.CWW.Data.DataServices
{
    /// <summary>
    /// SQL Server implementation of IDiscoveryMethod. Every call receives the connection string and
    /// goes through SqlHelper, so no connection is held between calls.
    /// </summary>
    public class DiscoveryMethod : IDiscoveryMethod
    {
        #region IDiscoveryMethod Members

        /// <summary>
        /// Keeps only the first row. When the reader is empty the ref argument is left as passed,
        /// which is null for the caller below.
        /// </summary>
        private void ReadGetMethodSettingsSecurity(ref MethodSettingsSecurity methodSettingsSecurity, IDataReader dr)
        {
            while (dr.Read())
            {
                methodSettingsSecurity = new MethodSettingsSecurity();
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
                // Leaves after the first row, so any further matches are ignored.
                return;
            }
        }

        /// <summary>
        /// The stored procedure receives MSID (taken from msid) but not MSSID, so the row to change is picked by
        /// MSID. Parameter names must match the procedure's own.
        /// </summary>
        private void UpdateMethodSettingSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn, int msid)
        {
            try
            {
                SqlParameter[] sp = new SqlParameter[] { 
                    new SqlParameter("@mss_UserName",methodSettingsSecurity.UserName),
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
                SqlHelper.ExecuteNonQuery(dsn, CommandType.StoredProcedure, "UpdateMethodSettingsSecurity", sp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// MSID is taken from msid rather than from the object. This lets a caller attach the same
        /// settings to another cross-reference row. MSSID is not in the column list, so the
        /// database supplies it.
        /// </summary>
        private void InsertMethodSettingSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn, int msid)
        {
            try
            {
                SqlParameter[] sp = new SqlParameter[] { 
                    new SqlParameter("@MSID",msid),
                    new SqlParameter("@UserName",methodSettingsSecurity.UserName),
                    new SqlParameter("@ContextName",methodSettingsSecurity.ContextName),
                    new SqlParameter("@AuthMode",methodSettingsSecurity.AuthMode),
                    new SqlParameter("@AccessMethod",methodSettingsSecurity.AccessMethod),
                    new SqlParameter("@AuthKey",methodSettingsSecurity.AuthKey),
                    new SqlParameter("@PrivacyKey",methodSettingsSecurity.PrivacyKey),
                    new SqlParameter("@AuthPassword",methodSettingsSecurity.AuthPW),
                    new SqlParameter("@PrivacyPassword",methodSettingsSecurity.PrivacyPW),
                    new SqlParameter("@Encryption",methodSettingsSecurity.Encryption)
                };
                SqlHelper.ExecuteNonQuery(dsn, CommandType.Text, @"INSERT INTO MethodSettingsSecurity(MSID, UserName, ContextName, AuthMode, AccessMethod, AuthKey, PrivacyKey, AuthPassword, PrivacyPassword, Encryption)
                                         VALUES(@MSID,@UserName,@ContextName,@AuthMode,@AccessMethod,@AuthKey,@PrivacyKey,@AuthPassword,@PrivacyPassword,@Encryption)", sp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies each security row to a new MSID. The n-th distinct MSID in the reader, in the
        /// order the server returns rows, gets listNew[n]. listNew needs at least as many entries
        /// as there are distinct MSIDs, or indexing throws. A -1 entry in listNew is inserted as it
        /// stands.
        /// </summary>
        private void ReadAddToDBSecurity(string connectionString, IList<int> listNew, IDataReader dr)
        {
            int cnt = 0;
            List<int> methodSettingsIDs = new List<int>();
            while (dr.Read())
            {
                int MSID = Convert.ToInt32(dr["MSID"]);
                // Only the first row per MSID is copied. For MSIDs 5, 5, 8 the reader pairs 5 with
                // listNew[0] and 8 with listNew[1].
                if (!methodSettingsIDs.Contains(MSID))
                {
                    methodSettingsIDs.Add(MSID);

                    int new_MSID = listNew[cnt];
                    string userName = Convert.ToString(dr["UserName"]);
                    string contextName = Convert.ToString(dr["ContextName"]);
                    int authMode = Convert.ToInt32(dr["AuthMode"]);
                    int accessMethod = Convert.ToInt32(dr["AccessMethod"]);
                    string authKey = Convert.ToString(dr["AuthKey"]);
                    string privacyKey = Convert.ToString(dr["PrivacyKey"]);
                    string authPWord = Convert.ToString(dr["AuthPassword"]);
                    string privPWord = Convert.ToString(dr["PrivacyPassword"]);
                    int encrption = Convert.ToInt32(dr["Encryption"]);
                    SqlParameter[] sp = new SqlParameter[] { 
                        new SqlParameter("@MSID",new_MSID),
                        new SqlParameter("@UserName",userName),
                        new SqlParameter("@ContextName",contextName),
                        new SqlParameter("@AuthMode",authMode),
                        new SqlParameter("@AccessMethod",accessMethod),
                        new SqlParameter("@AuthKey",authKey),
                        new SqlParameter("@PrivacyKey",privacyKey),
                        new SqlParameter("@AuthPassword",authPWord),
                        new SqlParameter("@PrivacyPassword",privPWord),
                        new SqlParameter("@Encryption",encrption)
                    };
                    SqlHelper.ExecuteNonQuery(connectionString, CommandType.Text, @"INSERT INTO MethodSettingsSecurity(MSID, UserName, ContextName, AuthMode, AccessMethod, AuthKey, PrivacyKey, AuthPassword, PrivacyPassword, Encryption)
                                             VALUES(@MSID,@UserName,@ContextName,@AuthMode,@AccessMethod,@AuthKey,@PrivacyKey,@AuthPassword,@PrivacyPassword,@Encryption)", sp);
                    // Advances only on a new MSID, so cnt stays aligned with listNew.
                    cnt++;
                }
            }
        }

        /// <summary>
        /// Returns one object per row and an empty list when there are no rows.
        /// </summary>
        private List<MethodSettingsSecurity> ReadGetMethodSettingsSecurities(IDataReader dr)
        {
            List<MethodSettingsSecurity> mList = new List<MethodSettingsSecurity>();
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
                mList.Add(methodSettingsSecurity);
            }
            return mList;
        }

        /// <summary>
        /// Reads SweepSettgingsMapping as well. Only the query in GetMethodSettingsSecurity(string)
        /// yields that column; readers from the other queries lack it and would fail here.
        /// </summary>
        private List<MethodSettingsSecurity> ReadGetMethodSettingsSecuritiesSweep(IDataReader dr)
        {
            List<MethodSettingsSecurity> mList = new List<MethodSettingsSecurity>();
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
                mList.Add(methodSettingsSecurity);
            }
            return mList;
        }

        public List<MethodSettingsSecurity> GetMethodSettingsSecurity(string dsn)
        {
            using (IDataReader dr = SqlHelper.ExecuteReader(dsn, CommandType.Text, @"SELECT MSS.MSSID, MSS.MSID, MSS.UserName, MSS.ContextName, MSS.AuthMode, MSS.AccessMethod, MSS.AuthKey, MSS.PrivacyKey, MSS.AuthPassword, MSS.PrivacyPassword, MSS.Encryption, SwpRanIPStart + ',' + SwpRanIPEnd + ',' + SwpRanIPMask + ',' + SwpDnsName SweepSettgingsMapping FROM MethodSettingsSecurity MSS INNER JOIN MethodSettingsSweepSettings MSSS ON MSSS.PrimKey = MSS.MSID INNER JOIN SweepSettings SS ON SS.PrimKey = MSSS.SweepSettingPK")) { return ReadGetMethodSettingsSecuritiesSweep(dr); }
        }

        ///<summary>
        /// getMethodSettingsSecurity by methodSettingId and sweep settingId.
        /// Input : id is methodSettingId, sweepSettingId is sweep setting's Id. dsn is connection string
        /// Output : Single instance of MethodSettingsSecurity of corresponding methodSetting Id
        ///</summary>
        public MethodSettingsSecurity GetMethodSettingsSecurity(int MethodSettingId, int sweepSettingId, string dsn)
        {
            // Returns the first security row for this method and sweep setting, or null when none
            // exists.
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT MSS.MSSID, MSS.MSID, MSS.UserName, MSS.ContextName, MSS.AuthMode, MSS.AccessMethod, MSS.AuthKey, MSS.PrivacyKey, MSS.AuthPassword, MSS.PrivacyPassword, MSS.Encryption ");
            sb.Append("FROM MethodSettingsSecurity AS MSS join MethodSettingsSweepSettings as MSSS ");
            sb.Append("ON MSS.MSID = MSSS.PrimKey WHERE  MSSS.MethodPK = " + MethodSettingId + " AND MSSS.SweepSettingPK = " + sweepSettingId + "");
            MethodSettingsSecurity methodSettingsSecurity = null;
            using (IDataReader dr = SqlHelper.ExecuteReader(dsn, CommandType.Text, sb.ToString()))
            {
                ReadGetMethodSettingsSecurity(ref methodSettingsSecurity, dr);
            }
            return methodSettingsSecurity;
        }

        ///<summary>
        /// getMethodSettingsSecurity by methodSettingId
        /// Input : id is methodSettingId, dsn is connection string
        /// Output : List of MethodSettingsSecurity of corresponding methodSetting Id
        ///</summary>
        public IList<MethodSettingsSecurity> GetMethodSettingsSecurities(int MethodSettingId, string dsn)
        {
            StringBuilder sb = new StringBuilder();

            // Covers every sweep setting of the method. Returns an empty list when none exist.
            sb.AppendFormat(@"SELECT mss.MSSID, mss.MSID, mss.UserName, mss.ContextName, mss.AuthMode, mss.AccessMethod, mss.AuthKey, mss.PrivacyKey, mss.AuthPassword, mss.PrivacyPassword, mss.Encryption FROM MethodSettingsSweepSettings msss INNER JOIN MethodSettingsSecurity mss ON msss.PrimKey = mss.MSID WHERE msss.MethodPK = {0}", MethodSettingId);
            using (IDataReader dr = SqlHelper.ExecuteReader(dsn, CommandType.Text, sb.ToString()))
            {
                return ReadGetMethodSettingsSecurities(dr);
            }
        }

        /// <summary>
        /// Returns 1 when the lookup fails. For an unknown id, MAX gives NULL, the cast throws
        /// InvalidCastException, and the logged catch keeps the default.
        /// </summary>
        public int getMethodTypeById(int id, string dsn)
        {
            int methodSettingsSecurity = 1;
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT MAX(MethodType) FROM MethodSettings WHERE PrimKey = " + id);
                methodSettingsSecurity = (int)SqlHelper.ExecuteScalar(dsn, CommandType.Text, sb.ToString());
            }
            catch (InvalidCastException invEx)
            {
                new TalriraEventLog().Log(invEx.Message.ToString(), EventLogEntryType.Error);
            }
            catch (SqlException sqlEx)
            {
                new TalriraEventLog().Log(sqlEx.Message.ToString(), EventLogEntryType.Error);
            }
            catch (ObjectDisposedException ObjDisE)
            {
                new TalriraEventLog().Log(ObjDisE.Message.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException invOpE)
            {
                new TalriraEventLog().Log(invOpE.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.IO.IOException IOEx)
            {
                new TalriraEventLog().Log(IOEx.Message.ToString(), EventLogEntryType.Error);
            }

            return methodSettingsSecurity;
        }

        /// <summary>
        /// Copies every security row whose MSID is not both in listOld and in securities. The
        /// copies go to the cross IDs of addressList. At least one match is required: an empty
        /// MSIDs makes the Remove below throw, and that lands in the wrapper catch.
        /// </summary>
        public void AddToDBSecurity(IList<MethodSettingsSecurity> securities, IList<int> listOld, IAddressList addressList, string connectionString)
        {
            try
            {
                string MSIDs = "";

                foreach (int number in listOld)
                {
                    foreach (MethodSettingsSecurity securitiy in securities)
                    {
                        if (securitiy.MSID == number)
                        {
                            // A number that matches several securities is listed more than once,
                            // which NOT IN tolerates. Example: listOld {4,7} with securities {7,9}
                            // gives "7,".
                            MSIDs += number + ",";
                        }
                    }
                }

                // Drops the trailing comma, so "7," becomes "7".
                MSIDs = MSIDs.Remove(MSIDs.Length - 1);

                // One entry per address in list order, with -1 where no sweep mapping matches.
                IList<int> listNew = GetMethodSweepCrossIDs(addressList, connectionString);
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(@"SELECT mss.MSSID, mss.MSID, mss.UserName, mss.ContextName, mss.AuthMode, mss.AccessMethod, mss.AuthKey, mss.PrivacyKey, mss.AuthPassword, mss.PrivacyPassword, mss.Encryption FROM MethodSettingsSecurity mss WHERE mss.MSID NOT IN(" + MSIDs + ")");
                using (IDataReader dr = SqlHelper.ExecuteReader(connectionString, CommandType.Text, sb.ToString()))
                {
                    ReadAddToDBSecurity(connectionString, listNew, dr);
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, and the message also
                // carries the connection string.
                throw new Exception(string.Format("Exception For ConnectionString={0} exception occured on AddToDBSecurity. Exception is: {1}: ", connectionString, ex.ToString()), ex);
            }
        }

        /// <summary>
        /// securities[index] belongs to addressList[index], so securities needs an entry at every
        /// index whose address has a mapping. Addresses without a mapping (-1) are skipped.
        /// </summary>
        public void AddToDBSecurity(IAddressList addressList, IList<MethodSettingsSecurity> securities, string dsn)
        {
            for (int index = 0; index < addressList.Count; index++)
            {
                int methodSweepCrossId = getMethodSweepCrossID(addressList[index], dsn);
                if (methodSweepCrossId != -1)
                {
                    SqlConnection conn = new SqlConnection(dsn);
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("SELECT COUNT(MSSID) FROM MethodSettingsSecurity WHERE MSID = " + methodSweepCrossId);
                        SqlCommand cmd = new SqlCommand(sb.ToString(), conn);
                        cmd.CommandType = CommandType.Text;
                        int cnt = 0;
                        try
                        {
                            // This connection serves only the count and is closed before the
                            // insert or update, which open their own through SqlHelper.
                            conn.Open();
                            cnt = (int)cmd.ExecuteScalar();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch (SqlException sqlEx)
                        {
                            cmd.Dispose();
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                        catch (System.Configuration.ConfigurationErrorsException confEx)
                        {
                            cmd.Dispose();
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                        catch (InvalidCastException invEx)
                        {
                            cmd.Dispose();
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                        catch (System.IO.IOException IOEx)
                        {
                            cmd.Dispose();
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                        catch (ObjectDisposedException ObjDisE)
                        {
                            cmd.Dispose();
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                        catch (InvalidOperationException invOpE)
                        {
                            cmd.Dispose();
                            if (conn.State == ConnectionState.Open)
                            {
                                conn.Close();
                            }
                        }
                        // When the count query failed, cnt is still 0, so an insert is attempted.
                        if (cnt < 1)
                        {
                            InsertMethodSettingSecurity(securities[index], dsn, methodSweepCrossId);
                        }
                        else
                        {
                            // The update keys on methodSweepCrossId, not on the object's own MSID.
                            UpdateMethodSettingSecurity(securities[index], dsn, methodSweepCrossId);
                        }
                    }
                    catch (ArgumentException argEx)
                    {
                        new TalriraEventLog().Log(string.Format("Exception occured on AddToDBSecurity. Exception is: {0}: ", argEx.Message.ToString()), EventLogEntryType.Error);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the address the way SweepSettings stores it. A range gives start, end and mask
        /// with an empty name. A DNS address gives "-1", "-1", the mask and the name. A single IP
        /// gives the IP, an empty end and the mask. The checks run in that order, so the first kind
        /// that is set wins. Returns the first matching PrimKey, or -1 when nothing matches or a
        /// caught error occurs.
        /// </summary>
        public int getMethodSweepCrossID(ITalriraAddress address, string dsn)
        {
            int PrimKey = -1;
            try
            {
                string DnsName = string.Empty;
                string IpAddress = string.Empty;
                string DnsStart = string.Empty;
                string DnsMask = string.Empty;
                if (address.IpRange != null)
                {
                    IpAddress = address.IpRange.StartIpAddress.ToString();
                    DnsStart = address.IpRange.EndIpAddress.ToString();
                    DnsMask = address.IpRange.Mask.ToString();
                }
                else if (address.DnsAddress != null)
                {
                    IpAddress = "-1";
                    DnsStart = "-1";
                    DnsName = address.DnsAddress.ToString();
                    DnsMask = address.DnsAddress.Mask.ToString();
                }
                else if (address.IpAddress != null)
                {
                    IpAddress = address.IpAddress.ToString();
                    // An IP without a mask is matched against "-1", so the stored row must use the
                    // same marker.
                    DnsMask = (address.IpAddress.Mask == null) ? "-1" : address.IpAddress.Mask.ToString();
                }

                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT MSS.PrimKey FROM MethodSettingsSweepSettings AS MSS JOIN SweepSettings AS SS ON MSS.SweepSettingPK = SS.PrimKey ");
                sb.Append("WHERE SS.SwpRanIPStart = @SwpRanIPStart AND SS.SwpRanIPEnd = @SwpRanIPEnd AND SS.SwpRanIPMask = @SwpRanIPMask AND SS.SwpDnsName = @SwpDnsName");
                SqlParameter[] sp = new SqlParameter[] {
                    new SqlParameter("@SwpRanIPStart",IpAddress),
                    new SqlParameter("@SwpRanIPEnd",DnsStart),
                    new SqlParameter("@SwpRanIPMask",DnsMask),
                    new SqlParameter("@SwpDnsName",DnsName)
                };
                using (IDataReader dr = SqlHelper.ExecuteReader(dsn, CommandType.Text, sb.ToString(), sp))
                {
                    while (dr.Read())
                    {
                        PrimKey = Convert.ToInt32(dr["PrimKey"]);
                        // Only the first row the server returns is used when several sweep
                        // settings match.
                        break;
                    }
                }
            }
            catch (InvalidCastException invEx)
            {
                new TalriraEventLog().Log(invEx.Message.ToString(), EventLogEntryType.Error);
            }
            catch (SqlException SqlEx)
            {
                new TalriraEventLog().Log(SqlEx.Message.ToString(), EventLogEntryType.Error);
            }
            catch (ObjectDisposedException ObjDisE)
            {
                new TalriraEventLog().Log(ObjDisE.Message.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException invOpE)
            {
                new TalriraEventLog().Log(invOpE.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.IO.IOException IOEx)
            {
                new TalriraEventLog().Log(IOEx.Message.ToString(), EventLogEntryType.Error);
            }

            return PrimKey;
        }

        /// <summary>
        /// The result always has addressList.Count entries in address order. Unmatched addresses
        /// give -1.
        /// </summary>
        public IList<int> GetMethodSweepCrossIDs(IAddressList addressList, string dsn)
        {
            IList<int> ids = new List<int>();
            for (int index = 0; index < addressList.Count; index++)
            {
                ids.Add(getMethodSweepCrossID(addressList[index], dsn));
            }
            return ids;
        }

        public void AddToDBSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn)
        {
            try
            {
                // Insert when no row carries this MSID, otherwise update. Any failure is logged
                // and then rethrown to the caller.
                if (getCountOfMethodSecuritySettings(methodSettingsSecurity.MSID, dsn) == 0)
                {
                    InsertMethodSettingSecurity(methodSettingsSecurity, dsn);
                }
                else
                {
                    UpdateMethodSettingSecurity(methodSettingsSecurity, dsn, methodSettingsSecurity.MSID);
                }
            }
            catch (Exception ex)
            {
                new TalriraEventLog().Log(string.Format("Exception occured on AddToDBSecurity. Exception is: {0}: ", ex.Message.ToString()), EventLogEntryType.Error);
                throw;
            }
        }

        /// <summary>
        /// Uses the object's own MSID as the foreign key.
        /// </summary>
        private void InsertMethodSettingSecurity(MethodSettingsSecurity methodSettingsSecurity, string dsn)
        {
            InsertMethodSettingSecurity(methodSettingsSecurity, dsn, methodSettingsSecurity.MSID);
        }

        /// <summary>
        /// COUNT(1) yields 0 when there are no rows, so a missing MSID takes the insert path.
        /// </summary>
        private int getCountOfMethodSecuritySettings(int methodsettingssweepsettingsID, string dsn)
        {
            object result = SqlHelper.ExecuteScalar(dsn, CommandType.Text, "SELECT COUNT(1) FROM MethodSettingsSecurity WHERE MSID = " + methodsettingssweepsettingsID + "") ?? "";
            if (result is DBNull) return 0;
            return (int)result;
        }

        #endregion
    }
}
