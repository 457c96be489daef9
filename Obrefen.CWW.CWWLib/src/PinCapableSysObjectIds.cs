using System;
using System.Text;
using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class manages all Db operations related to the PinCapableSysObjectIds 
    /// table
    /// </summary>
    public class PinCapableSysObjectIds : BaseDB, IPinCapableSysObjectIds
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Database connection string</param>
        public PinCapableSysObjectIds(string Dsn) : base(Dsn)
        { }

        public bool InsertSyObjectID(string sysObjectID, bool enabled, bool isSixPinCapable)
        {
            StringBuilder sql = new StringBuilder();
            // Every value goes in as a parameter, so the ID text is never spliced into the SQL.
            sql.Append("insert into [PinCapableSysObjectIds]([SysObjectID] ,[SuppliesActivationCapable], [IsSixPinCapable] )");
            sql.Append("  Values( @SysObjectID,  @SuppliesActivationCapable, @IsSixPinCapable)");
            // No duplicate check is made here; call DoesSysObjectIDExists first, or the insert may
            // repeat an ID or fail on a key, depending on the table.
            XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@SysObjectID", sysObjectID), new KeyValuePair<string, object>("@SuppliesActivationCapable", enabled),
                new KeyValuePair<string, object>("@IsSixPinCapable", isSixPinCapable));
            // The result is always true; a failure shows up only as an exception from
            // ExecuteNonQuery.
            return true;
        }
        public bool UpdateSyObjectID(string sysObjectID, bool enabled, bool isSixPinCapable)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update [PinCapableSysObjectIds] set [SuppliesActivationCapable]=@SuppliesActivationCapable,[IsSixPinCapable]=@IsSixPinCapable");
            sql.Append("  where sysObjectID=@SysObjectID");
            XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@SysObjectID", sysObjectID), new KeyValuePair<string, object>("@SuppliesActivationCapable", enabled), new KeyValuePair<string, object>("@IsSixPinCapable", isSixPinCapable));
            // The result is true even when no row matched the ID.
            return true;
        }
        public bool DoesSysObjectIDExists(string sysObjectID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select  [SuppliesActivationCapable] from [PinCapableSysObjectIds] ");
            sql.Append("  where sysObjectID=@SysObjectID");
            object retVal = XDADbHelper.ExecuteScalar(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@SysObjectID", sysObjectID));
            // No matching row gives null, and a row whose capability column is NULL gives DBNull;
            // both count as absent.
            if (retVal == null || Convert.IsDBNull(retVal))
            {
                return false;
            }
            return true; 
        }
        public bool GetvalueBySysObjectId(string sysObjectID)
        {
            StringBuilder sql = new StringBuilder();
            // The prefix keeps everything up to and including the last dot. For example,
            // "1.3.6.1.4.1.99.5" becomes "1.3.6.1.4.1.99.". With no dot, lastindex is -1, the
            // prefix is empty, and the LIKE then matches every row. A null argument throws.
            int lastindex = sysObjectID.LastIndexOf('.');
            string prefixID = sysObjectID.Substring(0, lastindex + 1);
            sql.Append("select  [SuppliesActivationCapable],[sysObjectID] from [PinCapableSysObjectIds] ");
            sql.Append("  where sysObjectID like @SysObjectID");
            // The LIKE only narrows the candidates; for example "1.3.6.1.4.1.99.%" also matches
            // "1.3.6.1.4.1.99.5.7", so the exact-prefix check below is still needed.
            IDataReader rdr = XDADbHelper.ExecuteReader(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@SysObjectID", prefixID + "%"));
            using (rdr)
            {
                while (rdr.Read())
                {
                    object retVal = rdr["sysObjectID"];
                    // A NULL ID becomes empty, giving lastindex -1 and an empty prefix, which
                    // fails the comparison unless the prefix being searched for is also empty.
                    string validSysID = Convert.IsDBNull(retVal) ? string.Empty : retVal.ToString();
                    //we need to confirm the prefix of the sysobjectid only, and not the specific id, as the printer reports be varied in this
                    lastindex = validSysID.LastIndexOf('.');
                    //check if the prefix and returned id are the same
                    if (string.Equals(validSysID.Substring(0, lastindex + 1), prefixID))
                    {
                        retVal = rdr["SuppliesActivationCapable"];
                        // Only the first row with an exactly matching prefix decides the result; a
                        // NULL flag counts as false.
                        return !Convert.IsDBNull(retVal) && (bool)retVal;
                    } 
                }
            }
            return false;
        }
        public bool GetSixPinvalueBySysObjectId(string sysObjectID)
        {
            StringBuilder sql = new StringBuilder();
            int lastindex = sysObjectID.LastIndexOf('.');
            // The same prefix rule as GetvalueBySysObjectId, with the same behaviour for a missing
            // dot or a null argument.
            string prefixID = sysObjectID.Substring(0, lastindex + 1);
            sql.Append("select   [IsSixPinCapable],[sysObjectID]  from [PinCapableSysObjectIds] ");
            sql.Append("  where sysObjectID like @SysObjectID");
            IDataReader rdr = XDADbHelper.ExecuteReader(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@SysObjectID", prefixID + "%"));
            using (rdr)
            {
                while (rdr.Read())
                {
                    object retVal = rdr["sysObjectID"];
                    string validSysID = Convert.IsDBNull(retVal) ? string.Empty : retVal.ToString();
                    lastindex = validSysID.LastIndexOf('.');
                    if (string.Equals(validSysID.Substring(0, lastindex + 1), prefixID))
                    {
                        retVal = rdr["IsSixPinCapable"];
                        // The first exactly matching row decides; NULL counts as not six-pin
                        // capable.
                        return !Convert.IsDBNull(retVal) && (bool)retVal;
                    }
                }
            }
            return false;
        }
        public string GetSysObjetIdByPrinterId(string printerID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select   [p_sysObjectID] from [printer] ");
            sql.Append("  where p_printerId like @printerID");
            // The parameter is used with LIKE, so any % or _ in printerID acts as a wildcard.
            IDataReader rdr = XDADbHelper.ExecuteReader(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@printerID", printerID));
            using (rdr)
            {
                while (rdr.Read())
                {
                    object retVal = rdr["p_sysObjectID"];
                    // Only the first row is read; a NULL ID gives an empty string, the same as no
                    // row at all.
                    return Convert.IsDBNull(retVal) ? string.Empty : retVal.ToString();
                }
            }
            return string.Empty;
        }
        public void DeleteAllEntries()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from  [PinCapableSysObjectIds]  ");
            // ExecuteScalar is used for a DELETE with no WHERE, so every row is removed and the
            // result is thrown away.
            XDADbHelper.ExecuteScalar(this.Dsn, System.Data.CommandType.Text, sql.ToString());

        }
        public void DeleteSpecificEntry(string sysObjectID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from  [PinCapableSysObjectIds]  ");
            sql.Append("  where sysObjectID=@SysObjectID");
            // Removes only the rows whose ID matches exactly; nothing reports whether any were
            // found.
            XDADbHelper.ExecuteScalar(this.Dsn, System.Data.CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@SysObjectID", sysObjectID));
        }


    }
}
